/*
 * Plain codes 0 to 7, without the COM attributes the sibling enums carry.
 */
namespace RalteRex {
    public enum SourceDataType {

        CLS_COMPLIANT = 0,

        USHORT = 1,

        UINT16 = 2,

        UINT32 = 3,

        UINT64 = 4,

        SBYTE = 5,

        INT64 = 6,

        INT32_COLLECTION = 7,
    }
}
