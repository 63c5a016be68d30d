/*
 * The program's languages; the number is stored in the configuration and is the index of the
 * language list in setup.
 */
namespace GarsaRex.Globalization
{
	public enum LANG
	{
		ENGLISH,
		FRENCH,
		RUSSIAN
	}
}
