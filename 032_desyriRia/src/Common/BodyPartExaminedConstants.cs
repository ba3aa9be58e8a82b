namespace de.syriRia.Common
{
    /// <summary>
    /// The member names are the examined body part terms; order sets the numeric values, so new
    /// members go at the end.
    /// </summary>
    public enum BodyPartExaminedConstants
    {
        SKULL,
        CSPINE, //Cervical Spine (C-Spine),
        TSPINE, //Thoracic Spine (T-Spine).
        LSPINE, //Lumbar Spine (L-Spine).
        SSPINE, //Sacral Spine (S-Spine).
        COCCYX, //Coccyx (CocCy).
        CHEST, //Thorax.
        CLAVICLE, //Clavicula.
        BREAST,//Brust.
        ABDOMEN, //Bauch.
        PELVIS, //Becken.
        HIP, //Hüfte.
        SHOULDER, //Schulter.
        ELBOW, //Ellenbogen.
        KNEE, //Knie.
        ANKLE, //Knöchel/Sprunggelenk.
        HAND, //Hand.
        FOOT, //Fuss.
        EXTREMITY,//Extremitäten.
        HEAD,//Kopf.
        HEART,//Herz.
        NECK,//Hals.
        LEG, //Bein.
        ARM, //Arm.
        JAW,//Kiefer/Zahn
    }
}
