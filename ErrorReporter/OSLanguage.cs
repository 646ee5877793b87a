/*
 * Holds one lookup table that maps integer codes to culture name strings such as "en-US" or
 * "zh-Hans". The static constructor builds the table once, before it is first touched. Code
 * elsewhere reads a name by indexing LanguageTable with a code. A code absent from the table
 * yields null from the Hashtable indexer rather than an exception, so a caller needs its own
 * fallback.
 */
using Microsoft.VisualBasic.CompilerServices;
using System.Collections;
using System.Runtime.CompilerServices;

namespace ErrorReporter
{
	/// <summary>
	/// StandardModule lets Visual Basic code use LanguageTable without qualifying it by the class
	/// name, while C# code reaches it as OSLanguage.LanguageTable.
	/// </summary>
	[StandardModule]
	public sealed class OSLanguage
	{
		/// <summary>
		/// Public and writable, so any code can replace this table or add to it after it is built.
		/// Keys are stored as boxed Int32 values, and values come back as object and must be cast
		/// to string. Hashtable matches keys with Equals on the boxed value, so a lookup with the
		/// long or short value 1033 finds nothing, while the int 1033 finds "en-US".
		/// </summary>
		public static Hashtable LanguageTable;
		/// <summary>
		/// Runs once, before the first access to LanguageTable, and fills it with every pair below.
		/// Hashtable.Add throws on a duplicate key, so repeating a key already listed makes this
		/// constructor fail and leaves the type unusable behind a TypeInitializationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static OSLanguage()
		{
			OSLanguage.LanguageTable = new Hashtable();
			// The first three entries map small codes to names with no region, only a language or
			// a script. A lookup with one of these codes therefore gets a neutral name: 9 gives
			// "en", while 1033 gives "en-US".
			OSLanguage.LanguageTable.Add(1, "ar");
			OSLanguage.LanguageTable.Add(4, "zh-Hans");
			OSLanguage.LanguageTable.Add(9, "en");
			OSLanguage.LanguageTable.Add(1025, "ar-SA");
			OSLanguage.LanguageTable.Add(1026, "bg");
			OSLanguage.LanguageTable.Add(1027, "ca");
			OSLanguage.LanguageTable.Add(1028, "zh-TW");
			OSLanguage.LanguageTable.Add(1029, "cs");
			OSLanguage.LanguageTable.Add(1030, "da");
			OSLanguage.LanguageTable.Add(1031, "de-DE");
			OSLanguage.LanguageTable.Add(1032, "el");
			OSLanguage.LanguageTable.Add(1033, "en-US");
			// One language can appear under several codes with different suffixes: 1034 maps to
			// "es-ES-tradnl" and 3082 maps to "es-ES". Each value is tied to its own key, so equal
			// or similar values never clash; only keys must be unique.
			OSLanguage.LanguageTable.Add(1034, "es-ES-tradnl");
			OSLanguage.LanguageTable.Add(1035, "fi");
			OSLanguage.LanguageTable.Add(1036, "fr-FR");
			OSLanguage.LanguageTable.Add(1037, "he");
			OSLanguage.LanguageTable.Add(1038, "hu");
			OSLanguage.LanguageTable.Add(1039, "is");
			OSLanguage.LanguageTable.Add(1040, "it-IT");
			OSLanguage.LanguageTable.Add(1041, "ja");
			OSLanguage.LanguageTable.Add(1042, "ko");
			OSLanguage.LanguageTable.Add(1043, "nl-NL");
			OSLanguage.LanguageTable.Add(1044, "nb-NO");
			OSLanguage.LanguageTable.Add(1045, "pl");
			OSLanguage.LanguageTable.Add(1046, "pt-BR");
			OSLanguage.LanguageTable.Add(1047, "rm");
			OSLanguage.LanguageTable.Add(1048, "ro");
			OSLanguage.LanguageTable.Add(1049, "ru");
			OSLanguage.LanguageTable.Add(1050, "hr");
			OSLanguage.LanguageTable.Add(1051, "sk");
			OSLanguage.LanguageTable.Add(1052, "sq");
			OSLanguage.LanguageTable.Add(1053, "sv-SE");
			OSLanguage.LanguageTable.Add(1054, "th");
			OSLanguage.LanguageTable.Add(1055, "tr");
			OSLanguage.LanguageTable.Add(1056, "ur");
			OSLanguage.LanguageTable.Add(1057, "id");
			OSLanguage.LanguageTable.Add(1058, "uk");
			OSLanguage.LanguageTable.Add(1059, "be");
			OSLanguage.LanguageTable.Add(1060, "sl");
			OSLanguage.LanguageTable.Add(1061, "et");
			OSLanguage.LanguageTable.Add(1062, "lv");
			OSLanguage.LanguageTable.Add(1063, "lt");
			OSLanguage.LanguageTable.Add(1065, "fa");
			OSLanguage.LanguageTable.Add(1066, "vi");
			OSLanguage.LanguageTable.Add(1069, "eu");
			OSLanguage.LanguageTable.Add(1070, "hsb");
			OSLanguage.LanguageTable.Add(1071, "mk");
			OSLanguage.LanguageTable.Add(1072, "st");
			OSLanguage.LanguageTable.Add(1073, "ts");
			OSLanguage.LanguageTable.Add(1074, "tn");
			OSLanguage.LanguageTable.Add(1076, "xh");
			OSLanguage.LanguageTable.Add(1077, "zu");
			OSLanguage.LanguageTable.Add(1078, "af");
			OSLanguage.LanguageTable.Add(1080, "fo");
			OSLanguage.LanguageTable.Add(1081, "hi");
			OSLanguage.LanguageTable.Add(1082, "mt");
			OSLanguage.LanguageTable.Add(1084, "gd");
			OSLanguage.LanguageTable.Add(1085, "yi");
			OSLanguage.LanguageTable.Add(1086, "ms");
			OSLanguage.LanguageTable.Add(2049, "ar-IQ");
			OSLanguage.LanguageTable.Add(2052, "zh-CN");
			OSLanguage.LanguageTable.Add(2055, "de-CH");
			OSLanguage.LanguageTable.Add(2057, "en-GB");
			OSLanguage.LanguageTable.Add(2058, "es-MX");
			OSLanguage.LanguageTable.Add(2060, "fr-BE");
			OSLanguage.LanguageTable.Add(2064, "it-CH");
			OSLanguage.LanguageTable.Add(2067, "nl-BE");
			OSLanguage.LanguageTable.Add(2068, "nn-NO");
			OSLanguage.LanguageTable.Add(2070, "pt-PT");
			OSLanguage.LanguageTable.Add(2072, "ro-MD");
			OSLanguage.LanguageTable.Add(2073, "ru-MD");
			OSLanguage.LanguageTable.Add(2074, "sr-Latn");
			OSLanguage.LanguageTable.Add(2077, "sv-FI");
			OSLanguage.LanguageTable.Add(3073, "ar-EG");
			OSLanguage.LanguageTable.Add(3076, "zh-HK");
			OSLanguage.LanguageTable.Add(3079, "de-AT");
			OSLanguage.LanguageTable.Add(3081, "en-AU");
			OSLanguage.LanguageTable.Add(3082, "es-ES");
			OSLanguage.LanguageTable.Add(3084, "fr-CA");
			OSLanguage.LanguageTable.Add(3098, "sr-Cyrl");
			OSLanguage.LanguageTable.Add(4097, "ar-LY");
			OSLanguage.LanguageTable.Add(4100, "zh-SG");
			OSLanguage.LanguageTable.Add(4103, "de-LU");
			OSLanguage.LanguageTable.Add(4105, "en-CA");
			OSLanguage.LanguageTable.Add(4106, "es-GT");
			OSLanguage.LanguageTable.Add(4108, "fr-CH");
			OSLanguage.LanguageTable.Add(5121, "ar-DZ");
			OSLanguage.LanguageTable.Add(5127, "de-LI");
			OSLanguage.LanguageTable.Add(5129, "en-NZ");
			OSLanguage.LanguageTable.Add(5130, "es-CR");
			OSLanguage.LanguageTable.Add(5132, "fr-LU");
			OSLanguage.LanguageTable.Add(6145, "ar-MA");
			OSLanguage.LanguageTable.Add(6153, "en-IE");
			OSLanguage.LanguageTable.Add(6154, "es-PA");
			OSLanguage.LanguageTable.Add(7169, "ar-TN");
			OSLanguage.LanguageTable.Add(7177, "en-ZA");
			OSLanguage.LanguageTable.Add(7178, "es-DO");
			OSLanguage.LanguageTable.Add(8193, "ar-OM");
			OSLanguage.LanguageTable.Add(8201, "en-JM");
			OSLanguage.LanguageTable.Add(8202, "es-VE");
			OSLanguage.LanguageTable.Add(9217, "ar-YE");
			OSLanguage.LanguageTable.Add(9226, "es-CO");
			OSLanguage.LanguageTable.Add(10241, "ar-SY");
			OSLanguage.LanguageTable.Add(10249, "en-BZ");
			OSLanguage.LanguageTable.Add(10250, "es-PE");
			OSLanguage.LanguageTable.Add(11265, "ar-JO");
			OSLanguage.LanguageTable.Add(11273, "en-TT");
			OSLanguage.LanguageTable.Add(11274, "es-AR");
			OSLanguage.LanguageTable.Add(12289, "ar-LB");
			OSLanguage.LanguageTable.Add(12298, "es-EC");
			OSLanguage.LanguageTable.Add(13313, "ar-KW");
			OSLanguage.LanguageTable.Add(13322, "es-CL");
			OSLanguage.LanguageTable.Add(14337, "ar-AE");
			OSLanguage.LanguageTable.Add(14346, "es-UY");
			OSLanguage.LanguageTable.Add(15361, "ar-BH");
			OSLanguage.LanguageTable.Add(15370, "es-PY");
			OSLanguage.LanguageTable.Add(16385, "ar-QA");
			OSLanguage.LanguageTable.Add(16394, "es-BO");
			OSLanguage.LanguageTable.Add(17418, "es-SV");
			OSLanguage.LanguageTable.Add(18442, "es-HN");
			OSLanguage.LanguageTable.Add(19466, "es-NI");
			// The order of the Add calls has no effect on lookups, because Hashtable finds entries
			// by the hash of the key. The entries here happen to run in increasing order of code,
			// and a new pair can go anywhere as long as its key is not already present.
			OSLanguage.LanguageTable.Add(20490, "es-PR");
		}
	}
}
