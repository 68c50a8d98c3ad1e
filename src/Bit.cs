/// <summary>
/// Reads and writes single bits of an int or a byte; bit 0 is the lowest.
/// </summary>
public static class Bit
{
	public static bool get(int value, int bit) => (value & (1 << bit)) != 0;

	public static void set(ref int value, int bit, bool on) => value = on ? value | (1 << bit) : value & ~(1 << bit);

	public static bool get(byte value, int bit) => get((int)value, bit);

	public static void set(ref byte value, int bit, bool on) => value = (byte)(on ? value | (1 << bit) : value & ~(1 << bit));
}
