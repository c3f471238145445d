/// <summary>
/// Returns an interned string in which each char's low byte is XORed with the length minus its
/// index and its high byte with the index; a null value throws.
/// </summary>
public class StringDecoder
{
	public static string DecodeString(string value)
	{
		int length = value.Length;
		char[] array = new char[length];
		for (int i = 0; i < length; i++)
		{
			char c = value[i];
			byte b = (byte) (c ^ (ushort) (length - i));
			byte b2 = (byte) ((int) (c >> 8) ^ i);
			array[i] = (char) ((int) b2 << 8 | (int) b);
		}
		return string.Intern(new string(array));
	}
}
