/*
 * Enumerations shared by the interfaces and Utils; members without explicit values count up from 0
 * or from the previous explicit value.
 */
namespace Renneno.RnB.Common
{
	/// <summary>
	/// Utils.GetPrijsPerKeerText formats the three known kinds; onbekend, the zero default, gives
	/// "..." there.
	/// </summary>
	public enum enmBedragType : int
	{
		onbekend,
		pereenheid,
		alsPerc,
		vastbedrag
	}
	public enum enmCultureKnown : int
	{
		en_GB,
		nl_NL
	}
	public enum enmEditActie : int
	{
		save,
		undo,
		delete,
		copy,
		cut,
		paste,
		add
	}
	/// <summary>
	/// Kind of a task message line, as IUserInformer.SetExtraMessage receives it: the user informer
	/// shows 0 black, 1 orange, 2 red and 3 dark grey.
	/// </summary>
	public enum enmExtraMessageType : int
	{
		Info,
		Warning,
		Error,
		Detail
	}
	public enum enmFaseringsType : int
	{
		onbekend,
		concreet,
		virtueel,
		ongefaseerd
	}
	/// <summary>
	/// Utils.GetFrequencyText formats eenmalig, jaarperkeer and keerperjaar; onbekend, the zero
	/// value, falls through to "...".
	/// </summary>
	public enum enmFreqType : int
	{
		onbekend,
		eenmalig,
		jaarperkeer,
		keerperjaar
	}
	public enum enmJaarType : int
	{
		onbekend,
		nazorgjaar,
		kalenderjaar,
		eeuwigdurend
	}
	/// <summary>
	/// Numbered from 1, so nazorgjaar is 1 and conformInvoer is 4; 0 is not a member.
	/// </summary>
	public enum enmJaarTypeRapportage : int
	{
		nazorgjaar = 1,
		kalenderjaar,
		zowelNazJrAlsKalJr,
		conformInvoer
	}
	public enum enmKostenGroepType : int
	{
		kostengroep = 1,
		projectEenvoudig,
		projectComplex
	}
	public enum enmKostenpostType : int
	{
		standaardPost,
		aggregatiePost,
		ncwPost
	}
	public enum enmMLEntiteitTypeID : int
	{
		SettingAlgemeenEntity = 1,
		SettingFinancieelEntity,
		SettingFaseringEntity,
		KostenGroepEntity,
		KostenPostEntity,
		KostenPeriodeEntity,
		FaseEntity
	}
	/// <summary>
	/// Values 1 to 3; Utils.GetMLVeldnaam throws for anything else, including 0.
	/// </summary>
	public enum enmMLTekstVeldId : int
	{
		Naam = 1,
		Opmerkingen,
		BedragEenheid
	}
	/// <summary>
	/// The gaps are explicit; Utils.GetNcwCalcResultType ranks results by its own precedence, not
	/// by these numbers.
	/// </summary>
	public enum enmNCWcalcResultType : int
	{
		invoerValidatieFout = 0,
		calculatieSuccesvol = 1,
		preCalculationError = 10,
		calculationError = 20
	}
	public enum enmPersistResult : int
	{
		UpdatePersisted,
		UpdateRolledBack,
		InsertPersisted,
		InsertRolledBack,
		DeletePersisted
	}
	public enum enmPrijsPeiltype : int
	{
		invoer,
		aanvangnazorg,
		jaaruitgave
	}
	public enum enmTaalIso : int
	{
		de = 1,
		fr,
		en,
		nl
	}
}
