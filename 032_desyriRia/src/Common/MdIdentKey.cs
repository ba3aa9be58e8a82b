using System;
using System.Globalization;
using System.Text;

namespace de.syriRia.Common {
    /// <summary>
    /// Generates, validates and formats the ident key used for syriRia products admin
    /// and registration.
    /// </summary>
    public static class MdIdentKey {
        /// <summary>
        /// Product code used for demo product keys
        /// </summary>
        private const UInt64 DemoProductCode = 0;

        #region ProductKey convenience methods

        /// <summary>
        /// Validates the given product key
        /// </summary>
        /// <param name="productKey">product key to validate</param>
        /// <returns>True, if valid product key</returns>
        public static Boolean IsValidProductKey(String productKey) {
            UInt64 intProductCode;
            return ValidateProductKey(productKey, out intProductCode);
        }

        /// <summary>
        /// Validates the given product key and returns its decoded product code
        /// </summary>
        /// <param name="productKey">product key to validate</param>
        /// <param name="productCode">decoded product code of the given product key</param>
        /// <returns>True, if valid product key</returns>
        public static Boolean ValidateProductKey(String productKey, out UInt64 productCode) {
            // Initialize encoding/decoding engine
            ProductKeyHelper pkh = new ProductKeyHelper(ProductKeyHelper.KeyAlphabet);
            // A null productKey throws from ToUpper. A key that decodes to product code 0 is
            // reported as invalid.
            return pkh.DecryptProductKey(productKey.ToUpper(), out productCode) && productCode != 0;
        }

        /// <summary>
        /// Generates a product key for the given product code
        /// </summary>
        /// <param name="productCode">product code to use for product key</param>
        /// <returns>RFC-3548 compliant base32 encoded product key</returns>
        public static String GenerateProductKey(UInt64 productCode) {
            // Initialize encoding/decoding engine
            ProductKeyHelper pkh = new ProductKeyHelper(ProductKeyHelper.KeyAlphabet);
            // Create product key
            String productKey = pkh.EncryptProductKey(productCode);
            return productKey;
        }

        #endregion    
    
        public static String GenerateDemo(string physicalKey) {
            var pk = GenerateProductKey(DemoProductCode);
            return Generate(pk, physicalKey);            
        }

        /// <summary>
        /// A malformed ident key throws LicenseException from Validate instead of returning false.
        /// </summary>
        public static bool ValidateDemo(string identKey, out string physicalKey) {
            var isDemo = false;
            string productKey;
            UInt64 productCode;
            if (Validate(identKey, out productKey, out physicalKey)) {
                if (ValidateProductKey(productKey, out productCode)) {
                    if (productCode == DemoProductCode) {
                        isDemo = true;
                    }
                }
            }
            return isDemo;
        }

        public static Boolean IsDemo(String identKey) {
            String physicalKey;
            return ValidateDemo(identKey, out physicalKey);
        }

    /// <summary>
    /// Generates a valid, unformatted ident key for given product- and physical key
    /// </summary>
    /// <param name="productKey">RFC-3548 compliant base32 encoded product key</param>
    /// <param name="physicalKey">Physical key (usually physical network mac address as hex)</param>
    /// <returns>RFC-3548 compliant base32 encoded ident key</returns>
    public static String Generate(String productKey, String physicalKey) {
      return Generate(productKey, physicalKey, false);
    }
       
    /// <summary>
    /// Generates a valid ident key for given product- and physical key and
    /// optionally formats the result into groups of 5 characters separated by dash (-)
    /// </summary>
    /// <param name="productKey">RFC-3548 compliant base32 encoded product key</param>
    /// <param name="physicalKey">Physical key (usually physical network mac address as hex)</param>
    /// <param name="format">flag if the result should be formatted</param>
    /// <returns>RFC-3548 compliant base32 encoded ident key</returns>
     
    public static String Generate(String productKey, String physicalKey, Boolean format) {

      String identKey = null;
      UInt64 decodedProductCode;

      // Demo-Key
      if (String.IsNullOrEmpty(productKey)) {
        // A null or empty product key produces a demo key. The format flag is still applied below.
        identKey = GenerateDemo(physicalKey);
      }
      // Normale Ident Key generieren
      else if (ValidateProductKey(productKey, out decodedProductCode))
      {
        // identKey stays null when the product key fails validation or the physical key is not
        // hex. FormatKey then turns null into "".
        Int64 intPhysicalKey;
        // "0012345678AB" parses to 0x12345678AB. More than 16 hex digits fail to parse.
        if (Int64.TryParse(physicalKey, NumberStyles.HexNumber, null, out intPhysicalKey))
        {
          // Layout: bytes 0-7 hold the product code, bytes 8-13 the low six bytes of the physical
          // key, and bytes 14-15 a CRC16 over bytes 0-13, all in BitConverter's platform byte
          // order. Validate reads the same offsets, so both must change together.
          Byte[] byteArray = new Byte[16];
          Array.Copy(BitConverter.GetBytes(decodedProductCode), 0, byteArray, 0, 8);
          // Only six bytes are kept, so physical keys wider than 48 bits lose their high bytes.
          Array.Copy(BitConverter.GetBytes(intPhysicalKey), 0, byteArray, 8, 6);
          UInt16 crc16 = Crc16.ComputeCRC16(byteArray, 0, 14);
          Array.Copy(BitConverter.GetBytes(crc16), 0, byteArray, 14, 2);
          identKey = Code36.Encode(byteArray, 25);
        }
      }

      // Ident Key formatieren
      if (format) {
        identKey = FormatKey(identKey, 5);
      }

      return identKey;
    }

    #region IdentKey formatting methods

    /// <summary>
    /// Unformat the given ident key (remove dashes (-), spaces, convert to lower case)
    /// </summary>
    /// <param name="key">ident key to unformat</param>
    /// <returns>unformatted ident key</returns>
    public static String UnformatKey(String key) {
      return key != null ? key.Replace("-", "").Replace(" ", "").ToLower() : "";
    }

    /// <summary>
    /// Formats an ident key with dash (-) separated groups
    /// </summary>
    /// <param name="key">ident key</param>
    /// <param name="groupsize">size of key groups</param>
    /// <returns>formatted ident key</returns>
    public static String FormatKey(String key, Int32 groupsize) {
      // groupsize must be at least 1. With 0 the loop never shortens the key.
      if (key == null) {
        return ""; 
      }
      
      StringBuilder sb = new StringBuilder();

      // Remove existing format from given key
      key = UnformatKey(key);

      // Format key in dash (-) separted groups
      String delim = "";
      // Example: "abcdefghij12" with groupsize 5 gives "ABCDE-FGHIJ-12".
      while (key.Length > 0) {
        sb.Append(delim).Append(key.Substring(0, System.Math.Min(groupsize, key.Length)));
        if (key.Length > groupsize) {
          key = key.Substring(groupsize);
        }
        else {
          key = "";
        }
        delim = "-";
      }

      // Convert to upper case for better readability
      return sb.ToString().ToUpper();
    }

    #endregion

    /// <summary>
    /// Validates the given ident key
    /// </summary>
    /// <param name="identKey">Identification key to validate</param>
    /// <returns>True, if valid ident key</returns>
    public static Boolean IsValid(String identKey) {
      try {
        String productKey, physicalKey;
        return Validate(identKey, out productKey, out physicalKey);
      }
      catch (Exception) {
        return false;
      }
    }

    /// <summary>
    /// Validates the given ident key
    /// </summary>
    /// <param name="identKey">ident key (formatted or not) to validate</param>
    /// <param name="productKey">decoded product key as reference</param>
    /// <param name="physicalKey">decoded physical key (usually physical network mac address as hex) as reference</param>
    /// <returns>True, if valid ident key</returns>
    public static Boolean Validate(String identKey, out String productKey, out String physicalKey) {
       
      // Unify the ident key (remove formatting)
      identKey = UnformatKey(identKey);

      productKey = null;
      physicalKey = null;

      // Decode the ident key
      Byte[] decodedBytes = Code36.Decode(identKey, 16);

      // Validate the decoded bytes
      if (decodedBytes == null || decodedBytes.Length != 16) {
        // A wrong length or a CRC mismatch throws rather than returning false. IsValid turns these
        // exceptions into false.
        throw LicenseException.InvaldIdentKey(identKey);
      }

      // Create the decoded values
      UInt64 productCode = BitConverter.ToUInt64(decodedBytes, 0);
      // The top two bytes stay zero, so physicalNumber is never negative.
      Byte[] physBytes = new Byte[8];
      Array.Copy(decodedBytes, 8, physBytes, 0, 6);
      Int64 physicalNumber = BitConverter.ToInt64(physBytes, 0);
      UInt16 lastBytes = BitConverter.ToUInt16(decodedBytes, 14);

      // Validate the last 2 bytes with CRC16
      UInt16 crc16 = Crc16.ComputeCRC16(decodedBytes, 0, 14);

      if (crc16 != lastBytes) {
        throw LicenseException.InvaldIdentKey(identKey);
      }

      // Generate product key to validate with
      productKey = GenerateProductKey(productCode);
      // This gives upper-case hex without leading zeros. Input "0012345678AB" comes back as
      // "12345678AB", so compare normalized values.
      physicalKey = physicalNumber.ToString("X");
      return true;
    }

    #region HashCode IdentKey Methods
    public static bool ValidateHashcode(string identkey, int hashCode) {
      // Every 'q' is stripped, then ValidateHashcode2 reinserts 'q' at each position until the key
      // has 25 characters. The stored hash therefore matches wherever the q's stood in the key.
      string newIdentkey = UnformatKey(identkey).Replace("q", "");
      return ValidateHashcode2(newIdentkey, hashCode);
    }

    private static bool ValidateHashcode2(string identkey, int hashcode) {
      string padding = "q";
      // Cost grows with each missing character. A 23-character input tries 24 × 25 = 600
      // candidates of length 25, many of them repeated.
      if (identkey.Length < 25) {
        for (int i = 0; i <= identkey.Length; i++) {
          String key = identkey.Insert(i, padding);
          if (ValidateHashcode2(key, hashcode))
            return true;
        }
      }
      else {
        // This matches only a hash made by the same String.GetHashCode implementation. On .NET
        // Core that hash differs between processes.
        int newHashCode = identkey.GetHashCode();
        return newHashCode == hashcode;
      }

      return false;
    }
    #endregion

    #region Test Code
    public static void Test()
      {
        String productKey = null;
        String physicalKey = null;

        String idKey = Generate("ny8j8910xyxkwae", "0012345678AB");
        Validate(idKey, out productKey, out physicalKey);
    }
    #endregion

  }
}
