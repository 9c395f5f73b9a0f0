/*
 * Defines three shared enums for result codes, unit status and immobilizer state, each member
 * backed by an integer value.
 */
namespace x_commonFENNORIO
{
  public enum eResultCode
    {
        Valid = 200,
        Expired = 300,
        InValid = 400,
        Unauthorized = 401,
        NoLiveUnit = 600
    }

    public enum eUnitStatus
    {
        off,
        on,
        moving = 3,
        /// <summary>
        /// Implicit values continue from moving, so stop is 4 and idle is 5, while off and on are 0
        /// and 1.
        /// </summary>
        stop,
        idle,
        disconnected = 999
    }

    public enum eImmobilizerState
    {
        Not_Configured = 0,
        Mobilized = 1,
        Immobilized = 2
    }
}
