/*
 * Lists the basic type names an attribute type can take as plain enum members with no explicit
 * values, so each one's numeric value is its position in the list (Boolean is 0, VisString65 is
 * 37).
 */
namespace SCLLib
{
    public enum BasicTypeEnum
    {
        Boolean,
        Int8,
        Int16,
        Int24,
        Int32,
        Int64,
        Int128,
        Int8U,
        Int16U,
        Int24U,
        Int32U,
        Float32,
        Float64,
        Enum,
        Dbpos,
        Tcmd,
        Quality,
        Timestamp,
        VisString32,
        VisString64,
        VisString129,
        VisString255,
        Octet64,
        Unicode255,
        Struct,
        EntryTime,
        Check,
        ObjRef,
        Currency,
        PhyComAddr,
        TrgOps,
        OptFlds,
        SvOptFlds,
        LogOptFlds,
        EntryID,
        Octet6,
        Octet16,
        VisString65
    }

}
