namespace de.syriRia.Common.Design
{
}
