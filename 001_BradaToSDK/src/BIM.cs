/*
 * Two enums tag a value's display format and data type, with explicit numbers spacing related
 * members into separate bands.
 */
namespace BradaTo.SDK;

// BIMValueFormat
public enum BIMValueFormat
{
    /// <summary>
    /// Ignore sits at -1, apart from None, which is the zero default.
    /// </summary>
    Ignore = -1,
    None   =  0,
    Hide   =  1,

    Station     = 100,
    Currency    = 200,
    Component   = 300,
    MultiLineText = 400,

    FriendsList = 1000,
    FriendsTable = 1001,

    NMTableKey = 2000,
    NMTableValue = 2001,
}

// BIMValueType
public enum BIMValueType
{
    Int32  = 10,
    Int64  = 20,

    Float32 = 100,
    Float64 = 200,

    UString = 1000,
    Location = 1001,

    Bool = 2000,

    DateTime = 3000,

    Reference = 5000,

    Friends = 8000,
}
