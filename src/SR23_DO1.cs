using priroza.Properties;

namespace priroza
{
    /// <summary>
    /// DO1..DO5 settings: SR23_Event's blocks from 1304 (SR23_Default.w_do, five blocks to 1343).
    /// </summary>
    public class SR23_DO1 : SR23_Event
    {
        public SR23_DO1(Priroza fm)
            : base(fm, 1304, true, Resources.MSG_DO_SET, Resources.MSG_DO1, Resources.MSG_DO2, Resources.MSG_DO3, Resources.MSG_DO4, Resources.MSG_DO5)
        {
        }
    }
}
