// Stand-in for the UnbiasedTime plug-in (a clock that the device's time setting cannot move):
// here the machine's clock.
using System;

public class UnbiasedTime
{
    public static UnbiasedTime Instance { get; } = new UnbiasedTime();

    public DateTime Now() => DateTime.Now;
}
