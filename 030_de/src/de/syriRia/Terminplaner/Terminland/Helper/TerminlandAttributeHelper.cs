/*
 * Reads matched attribute values from a TLVEvent. The config supplies the attribute names for
 * new-patient, method and insurance. Each lookup takes the first attribute whose title equals the
 * name, ignoring case, and uses that attribute's first value. A missing attribute yields false,
 * null or an empty string depending on the getter.
 */
using de.syriRia.Settings.Terminland;

namespace de.syriRia.Terminplaner.Terminland.Helper
{
    public static class TerminlandAttributeHelper
    {
        public static bool GetNeuPatientAttributeValue(TLVEvent tlvEvent, TerminlandCFG cfg)
        {
            return GetBoolAttributeValue(cfg.NeuPatientMatching, tlvEvent);
        }

        public static MethodAttributeInfo GetMethodeAttributeValue(TLVEvent tlvEvent, TerminlandCFG cfg)
        {
            MethodAttributeInfo methodInfo = null;

            TLValue methodValue = GetFirstAttributeValueByName(cfg.MethodenMatching, tlvEvent);

            if (methodValue != null)
            {
                // Both the value's Source and its Title are kept, unlike the other getters, which
                // use Title only.
                methodInfo = new MethodAttributeInfo(methodValue.Source, methodValue.Title);
            }

            return methodInfo;
        }

        public static string GetVersicherungAttributeValue(TLVEvent tlvEvent, TerminlandCFG cfg)
        {
            return GetStringAttributeValue(cfg.VersicherungsMatching, tlvEvent);
        }

        private static bool GetBoolAttributeValue(string attributeName, TLVEvent tlvEvent)
        {
            bool boolValue = false;

            TLValue value = GetFirstAttributeValueByName(attributeName, tlvEvent);

            // Only a title of "true", in any letter case, counts; any other text or a missing
            // attribute gives false.
            if (value != null && string.Compare(value.Title, "true", true) == 0)
            {
                boolValue = true;
            }

            return boolValue;
        }
        private static string GetStringAttributeValue(string attributeName, TLVEvent tlvEvent)
        {
            string returnValue = "";

            TLValue value = GetFirstAttributeValueByName(attributeName, tlvEvent);

            if (value != null)
            {
                returnValue = value.Title;
            }

            return returnValue;
        }

        /// <summary>
        /// gibt den ersten gefundenen value zurück.
        /// </summary>
        /// <returns>wenn value nicht gefunden wird, wird null zurück gegeben</returns>
        private static TLValue GetFirstAttributeValueByName(string attributeName, TLVEvent tlvEvent)
        {
            TLValue value = null;

            foreach (var attribute in tlvEvent.Attribute)
            {
                // The comparison ignores case, so "Methode" and "methode" match the same
                // configured name.
                if (string.Compare(attribute.Title, attributeName, true) == 0)
                {
                    // Only the first value is taken. A matching attribute with an empty value list
                    // throws here instead of returning null.
                    value = attribute.Value[0];

                    // Stopping at the first match means later attributes with the same title are
                    // ignored.
                    break;
                }
            }

            return value;
        }
    }
}
