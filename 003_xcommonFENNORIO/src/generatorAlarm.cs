/*
 * Pairs an alarm description with a category; the default eGeneratorAlarmType is system, the zero
 * value.
 */
namespace x_commonFENNORIO
{
    public enum eGeneratorAlarmType
    {
        system = 0,
        electric = 1,
        mechanical = 2
    }

    public class generatorAlarm
    {
        public string Description { get; set; } = string.Empty;
        public eGeneratorAlarmType Type { get; set; }

        public generatorAlarm(eGeneratorAlarmType type, string description)
        {
            Type = type;
            Description = description;
        }
    }
}
