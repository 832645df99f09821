/*
 * Public enumerations for the MathML control's settings and content: image resolution, entity
 * output style, toolbar choice, Greek letters, layout templates, selection state and entity-named
 * operators. Most rely on implicit numbering from zero, while enum_MathML_Templates gives every
 * member an explicit value.
 */
namespace MathMLControl
{
	public enum enum_ImageResolution
	{
		/// <summary>
		/// Members start with an underscore because identifiers cannot begin with a digit; _72dpi
		/// is 0 and _1200dpi is 7, so the stored value is a position, not the resolution itself.
		/// </summary>
		_72dpi,
		_96dpi,
		_100dpi,
		_120dpi,
		_300dpi,
		_600dpi,
		_900dpi,
		_1200dpi
	}

    public enum enum_EntityHandling
    {
        EntityNames,
        NumericEntities
    }

	public enum enum_Toolbar
	{
		none,
		complete,
		web,
		custom
	}

	/// <summary>
	/// Values follow declaration position, so inserting a member here shifts every later letter's
	/// number.
	/// </summary>
	public enum enum_Symbols_Greek_Small
	{
		alpha,
		beta,
		chi,
		delta,
		epsi,
		phi,
		gamma,
		eta,
		iota,
		phiv,
		kappa,
		lambda,
		mu,
		nu,
		pi,
		theta,
		rho,
		sigma,
		tau,
		upsi,
		piv,
		omega,
		xi,
		psi,
		zeta
	}

	public enum enum_Symbols_Greek_Big
	{
		Delta,
		Phi,
		Gamma,
		Lambda,
		Pi,
		Theta,
		Sigma,
		Upsi,
		Omega,
		Xi,
		Psi
	}

	public enum enum_MathML_Templates
	{
		Fraction = 0,
		Fraction_Bevelled = 1,
		BinomialCoefficient = 2,

		SquareRoot = 3,
		Root = 4,

		SupScript = 5,
		SubScript = 6,
		SubSupScript = 7,
		PreSubScript = 8,
		PreSupScript = 9,
		PreSubSupScript = 10,

		UnderScript = 11,
		OverScript = 12,
		UnderOverScript = 13,

		/// <summary>
		/// Each large operator takes five consecutive values: the bare symbol, then Under,
		/// UnderOver, Sub and SubSup limit placements, as Sum 14 through Sum_SubSup 18.
		/// </summary>
		Sum = 14,
		Sum_Under = 15,
		Sum_UnderOver = 16,
		Sum_Sub = 17,
		Sum_SubSup = 18,

		Product = 19,
		Product_Under = 20,
		Product_UnderOver = 21,
		Product_Sub = 22,
		Product_SubSup = 23,

		CoProduct = 24,
		CoProduct_Under = 25,
		CoProduct_UnderOver = 26,
		CoProduct_Sub = 27,
		CoProduct_SubSup = 28,

		Intersection = 29,
		Intersection_Under = 30,
		Intersection_UnderOver = 31,
		Intersection_Sub = 32,
		Intersection_SubSup = 33,

		Union = 34,
		Union_Under = 35,
		Union_UnderOver = 36,
		Union_Sub = 37,
		Union_SubSup = 38,

		Int = 39,
		Int_Under = 40,
		Int_UnderOver = 41,
		Int_Sub = 42,
		Int_SubSup = 43,

		/// <summary>
		/// Multiple and contour integrals offer only plain, Under and Sub forms, three values each,
		/// against five for the single integral.
		/// </summary>
		Int_Double = 44,
		Int_Double_Under = 45,
		Int_Double_Sub = 46,

		Int_Tripple = 47,
		Int_Tripple_Under = 48,
		Int_Tripple_Sub = 49,

		Int_Contour = 50,
		Int_Contour_Under = 51,
		Int_Contour_Sub = 52,

		Int_Surface = 53,
		Int_Surface_Under = 54,
		Int_Surface_Sub = 55,

		Int_Volume = 56,
		Int_Volume_Under = 57,
		Int_Volume_Sub = 58,

		Int_Clockwise = 59,
		Int_Clockwise_Under = 60,
		Int_Clockwise_Sub = 61,

		Int_Anticlockwise = 62,
		Int_Anticlockwise_Under = 63,
		Int_Anticlockwise_Sub = 64,

		/// <summary>
		/// Values jump from 64 to 70, so 65 to 69 name no template; members from PairOfBraces on
		/// keep their numbers regardless.
		/// </summary>
		PairOfBraces = 70,
		PairOfBrackets = 71,
		PairOfParantheses = 72,
		PairOfVerticalBars = 73,
		PairOfCeilBars = 74,
		PairOfFloorBars = 75,

		OverScript_rharu = 76,
		OverScript_rarr = 77,
		OverScript_larr = 78,
		OverScript_harr = 79,
		OverScript_macr = 80,
		OverScript_tilde = 81,
		OverScript_circ = 82,
		OverScript_OverBrace = 83,

		OverScript_dot = 84,
		OverScript_Dot = 85,
		OverScript_dddot = 86,
		OverScript_ddddot = 87,

		OverScript_prime = 88,
		OverScript_Prime = 89,
		OverScript_tprime = 90,
		OverScript_qprime = 91,

		UnderScript_rharu = 92,
		UnderScript_rarr = 93,
		UnderScript_larr = 94,
		UnderScript_harr = 95,
		UnderScript_UnderBrace = 96,
		UnderScript_UnderBar = 97,

		Fenced = 98,
		Action = 99,
		Phantom = 100
	}

	public enum enum_SelectionState
	{
		None,
		Sequence,
		MultiLine
	}

	/// <summary>
	/// Operators and identifiers by their MathML entity names, which the members carry unchanged.
	/// </summary>
	public enum enum_Entities
	{
		plusmn,
		times,
		divide,
		ne,
		le,
		ge,
		equiv,
		approx,
		infin,
		part,
		nabla,
		isin,
		notin,
		cap,
		cup,
		sub,
		sup,
		forall,
		exist,
		rarr,
		larr,
		harr,
		sum,
		prod
	}
}
