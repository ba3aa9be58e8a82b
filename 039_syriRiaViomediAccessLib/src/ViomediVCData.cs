using System;

namespace syriRia.ViomediAccessLib
{
    /// <summary>
    /// Data for viomedi video conferencing.
    /// </summary>
    public class ViomediVCData
    {
        /// <summary>
        /// Gets the doctors e-mail.
        /// </summary>
        /// <value>The <c>doctors</c> e-mail.</value>
        public String DoctorsEMail { get; private set; }

        /// <summary>
        /// Gets the Doctors password to authenticate at viomedi rest-api.
        /// </summary>
        /// <value>The <c>doctors</c> password.</value>
        public String DoctorsPassword { get; private set; }

        /// <summary>
        /// Gets the <c>doctor's</c> name.
        /// </summary>
        /// <value>The <c>doctor's</c> name.</value>
        public String DoctorsName { get; private set; }

        /// <summary>
        /// Gets the Doctors first name.
        /// </summary>
        /// <value>The <c>doctor's</c> first name.</value>
        public String DoctorsFirstName { get; private set; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description for this viomedi conference.</value>
        public String Description { get; private set; }

        /// <summary>
        /// Gets the start date an time.
        /// </summary>
        /// <value>The start date time of this <see cref="ViomediVCData"/></value>
        public DateTime Start { get; private set; }

        /// <summary>
        /// Gets the patient's name.
        /// </summary>
        /// <value>The patient's name.</value>
        public String PatientName { get; private set; }

        /// <summary>
        /// Gets the patient's e-mail.
        /// </summary>
        /// <value>The patient's e-mail.</value>
        public String PatientEMail { get; private set; }

        /// <summary>
        /// Gets the patient's phone.
        /// </summary>
        /// <value>The patient's phone.</value>
        public String PatientPhone { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ViomediVCData"/> class.
        /// </summary>
        /// <param name="doctorsEMail">The E-Mail of the <c>doctor</c></param>
        /// <param name="doctorsPassword">The password of the <c>doctor</c></param>
        /// <param name="doctorsName">The name of the <c>doctor</c></param>
        /// <param name="doctorsFirstName">The first name of the <c>doctor</c></param>
        /// <param name="description">The description for the viomedi video conference.</param>
        /// <param name="start">The start date and time</param>
        /// <param name="patientName">Name of the patient.</param>
        /// <param name="patientEMail">The patient's e-mail.</param>
        /// <param name="patientPhone">The patient's phone number.</param>
        public ViomediVCData(String doctorsEMail, String doctorsPassword, String doctorsName, String doctorsFirstName, String description, DateTime start, String patientName, String patientEMail, String patientPhone)
        {
            // All values are stored unchanged, with no checks. DoctorsEMail and DoctorsPassword
            // are not used by Start; the caller gets the access token with them first.
            DoctorsEMail = doctorsEMail;
            DoctorsPassword = doctorsPassword;
            // DoctorsName and DoctorsFirstName must match the last_name and first_name of a
            // sub-account, ignoring case. Otherwise Start throws InvalidOperationException.
            DoctorsName = doctorsName;
            DoctorsFirstName = doctorsFirstName;
            Description = description;
            // Start may be in any DateTimeKind. CreateRTCRoom converts it with ToUniversalTime, so
            // an Unspecified value is treated as local time.
            Start = start;
            PatientName = patientName;
            PatientEMail = patientEMail;
            PatientPhone = patientPhone;
        }
    }
}
