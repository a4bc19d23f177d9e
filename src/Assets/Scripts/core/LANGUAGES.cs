/// <summary>
/// Index of each string array in Localizer
/// </summary>
public enum LANGUAGES
{
	EN, PT, IN, VN, RU, JP
}
