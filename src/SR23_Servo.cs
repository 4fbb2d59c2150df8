namespace priroza
{
    /// <summary>
    /// Servo settings: the servo feedback word 1617 (sfb), which SR23_AnalogOut reads on the servo
    /// I/O mode 0xC and passes to make_sr23ana_cmb, whose "Posi" entry needs it nonzero. The code
    /// has no servo group besides it (SR23_Default writes none).
    /// </summary>
    public class SR23_Servo : SR23_Param
    {
        public SR23_Servo(Priroza fm)
            : base(fm, Properties.Resources.MSG_SERVO_SET)
        {
            num("SFB", 1617);
        }
    }
}
