/*
 * How much of an e-mail to parse, from nothing, through header only, up to mail with attachments.
 */
namespace de.syriRia.Net
{
    public enum EMailParseOptions
    {
        None,
        Header,
        Mail,
        MailAndAttachmentList,
        MailAndAttachments
    }
}
