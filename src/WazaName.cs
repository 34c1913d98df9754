/// <summary>
/// Holds compile-time string constants, mostly in pairs ending _F and _B that share one value, so
/// code that reads either member of a pair gets the same text. Being const, each value is copied
/// into the code that uses it and can serve as a switch case label. The two members of a pair
/// cannot both label cases in one switch, since equal case values do not compile.
/// </summary>
public class WazaName{
	public const string Start = "";

	public const string Idle_Back_F = "";
	public const string Idle_Back_B = "";
	public const string Idle_Front_F = "";
	public const string Idle_Front_B = "";

	public const string Bad_End_1_Back_B = "";
	public const string Bad_End_1_Back_F = "";
	public const string Bad_End_1_Front_B = "";
	public const string Bad_End_1_Front_F = "";

	public const string Bad_End_2_Back_B = "";
	public const string Bad_End_2_Back_F = "";
	public const string Bad_End_2_Front_B = "";
	public const string Bad_End_2_Front_F = "";

	/// <summary>
	/// Both members of this pair hold the same text; changing only one of them makes the pair
	/// differ wherever they are compared.
	/// </summary>
	public const string Skoumal_F = "Skoumal";
	public const string Skoumal_B = "Skoumal";

	public const string Weiler_F = "Weiler";
	public const string Weiler_B = "Weiler";

	public const string Steineman_F = "Steineman";
	public const string Steineman_B = "Steineman";

	public const string Ono_F = "Ono";
	public const string Ono_B = "Ono";

	public const string Voronin_F = "Voronin";
	public const string Voronin_B = "Voronin";

	public const string Straumann_F = "Straumann";
	public const string Straumann_B = "Straumann";

	public const string Endo_F = "Endo";
	public const string Endo_B = "Endo";

	public const string Stalder_F = "Stalder";
	public const string Stalder_B = "Stalder";

	/// <summary>
	/// Unlike most values here, this one contains spaces, so it is not the same text as the
	/// constant's name.
	/// </summary>
	public const string Zou_Li_Min_F = "Zou Li Min";
	public const string Zou_Li_Min_B = "Zou Li Min";

	public const string Markelov_F = "Markelov";
	public const string Markelov_B = "Markelov";

	public const string Deltchev_F = "Deltchev";
	public const string Deltchev_B = "Deltchev";

	public const string Koste_F = "Koste";
	public const string Koste_B = "Koste";

	public const string Carballo_F = "Carballo";
	public const string Carballo_B = "Carballo";

	public const string Jaeger_F = "Jaeger";
	public const string Jaeger_B = "Jaeger";

	public const string Gienger_F = "Gienger";
	public const string Gienger_B = "Gienger";

	public const string Hop_Turn_F = "Hop Turn";
	public const string Hop_Turn_B = "Hop Turn";

	public const string Tkatchev_F = "Tkatchev";
	public const string Tkatchev_B = "Tkatchev";

	public const string Piatti_F = "Piatti";
	public const string Piatti_B = "Piatti";

	public const string Double_Layout_F = "Double Layout";
	public const string Double_Layout_B = "Double Layout";

	public const string Tsukahara_F = "Tsukahara";
	public const string Tsukahara_B = "Tsukahara";

	/// <summary>
	/// The Layout_Tsukahara value contains the Tsukahara value, so a Contains test for Tsukahara
	/// matches both pairs, while an equality test matches only one.
	/// </summary>
	public const string Layout_Tsukahara_F = "Layout Tsukahara";
	public const string Layout_Tsukahara_B = "Layout Tsukahara";

	public const string Hayden_F = "Hayden";
	public const string Hayden_B = "Hayden";

	public const string Balabanov_F = "Balabanov";
	public const string Balabanov_B = "Balabanov";

	/// <summary>
	/// The Xiao value is a prefix of the Xiao_Ruizhi value, so a StartsWith test for Xiao matches
	/// both pairs, while an equality test does not.
	/// </summary>
	public const string Xiao_F = "Xiao";
	public const string Xiao_B = "Xiao";

	public const string Yamawaki_F = "Yamawaki";
	public const string Yamawaki_B = "Yamawaki";

	public const string Kovacs_F = "Kovacs";
	public const string Kovacs_B = "Kovacs";

	/// <summary>
	/// The Layout_Kovacs value ends with the Kovacs value, so EndsWith or Contains tests for Kovacs
	/// match both pairs.
	/// </summary>
	public const string Layout_Kovacs_F = "Layout Kovacs";
	public const string Layout_Kovacs_B = "Layout Kovacs";

	/// <summary>
	/// The Layout_Tkatchev value likewise contains the Tkatchev value, so only an equality test
	/// tells these two pairs apart.
	/// </summary>
	public const string Layout_Tkatchev_F = "Layout Tkatchev";
	public const string Layout_Tkatchev_B = "Layout Tkatchev";

	public const string Rybalko_F = "Rybalko";
	public const string Rybalko_B = "Rybalko";

	public const string Gaylord_1_F = "Gaylord";
	public const string Gaylord_1_B = "Gaylord";

	public const string Quintero_F = "Quintero";
	public const string Quintero_B = "Quintero";

	public const string Xiao_Ruizhi_F = "Xiao Ruizhi";
	public const string Xiao_Ruizhi_B = "Xiao Ruizhi";

	/// <summary>
	/// The Gaylord_1 value is a prefix of this value, so a StartsWith test for it matches both
	/// Gaylord pairs, while an equality test keeps them apart.
	/// </summary>
	public const string Gaylord_2_F = "Gaylord II";
	public const string Gaylord_2_B = "Gaylord II";

	public const string Deff_F = "Deff";
	public const string Deff_B = "Deff";

	public const string Hoffmann_F = "Hoffmann";
	public const string Hoffmann_B = "Hoffmann";

	public const string Andrianov_F = "Andrianov";
	public const string Andrianov_B = "Andrianov";

	public const string Watanabe_F = "Watanabe";
	public const string Watanabe_B = "Watanabe";

	public const string Kulesza_F = "Kulesza";
	public const string Kulesza_B = "Kulesza";

	/// <summary>
	/// This value has words after the name, so a test for the bare name text matches it only
	/// through Contains or StartsWith.
	/// </summary>
	public const string Adler_F = "Adler with a full twist";
	public const string Adler_B = "Adler with a full twist";

	public const string Walstrom_F = "Walstrom";
	public const string Walstrom_B = "Walstrom";

	public const string Moznik_F = "Moznik";
	public const string Moznik_B = "Moznik";

	public const string Winkler_F = "Winkler";
	public const string Winkler_B = "Winkler";

	public const string Pogorolev_F = "Pogorolev";
	public const string Pogorolev_B = "Pogorolev";

	public const string Pegan_F = "Pegan";
	public const string Pegan_B = "Pegan";

	public const string Fardan_F = "Fardan";
	public const string Fardan_B = "Fardan";

	public const string Suarez_F = "Suarez";
	public const string Suarez_B = "Suarez";

	public const string Lioukine_F = "Lioukine";
	public const string Lioukine_B = "Lioukine";

	public const string Kolman_F = "Kolman";
	public const string Kolman_B = "Kolman";

	public const string Fedorchenko_F = "Fedorchenko";
	public const string Fedorchenko_B = "Fedorchenko";

	public const string Belle_F = "Belle";
	public const string Belle_B = "Belle";

	public const string Rumbutis_F = "Rumbutis";
	public const string Rumbutis_B = "Rumbutis";

	public const string Pineda_F = "Pineda";
	public const string Pineda_B = "Pineda";

	public const string Shaham_F = "Shaham";
	public const string Shaham_B = "Shaham";

	public const string Cassina_F = "Cassina";
	public const string Cassina_B = "Cassina";

	/// <summary>
	/// This value bears no relation to the constant's name, so a search for the name as text will
	/// not find it.
	/// </summary>
	public const string Alaska_F = "Mojaa";
	public const string Alaska_B = "Mojaa";

	/// <summary>
	/// This value, too, differs from the constant's name, and the digits in the name do not appear
	/// in it.
	/// </summary>
	public const string Kaiten10_F = "Ema";
	public const string Kaiten10_B = "Ema";

	/// <summary>
	/// The values from here on differ from their constant names and contain spaces, so only the
	/// constant, not its name, gives the right text.
	/// </summary>
	public const string Kumamon_F = "I love Kumamoto";
	public const string Kumamon_B = "I love Kumamoto";

	public const string Wadami_F = "Wadaaaah!";
	public const string Wadami_B = "Wadaaaah!";

	/// <summary>
	/// This value contains '!' and '-' characters, which any matching or splitting on these values
	/// has to treat as plain text.
	/// </summary>
	public const string YalalaHoo_F = "YaLaLa Hoo-!!!";
	public const string YalalaHoo_B = "YaLaLa Hoo-!!!";

	/// <summary>
	/// This is the last pair, and both of its members share one value, as the earlier pairs do.
	/// </summary>
	public const string Taisho_F = "Taisho";
	public const string Taisho_B = "Taisho";
}
