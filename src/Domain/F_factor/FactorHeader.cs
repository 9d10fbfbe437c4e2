/*
 * Holds one header record as settable properties with no behavior of its own, so any checks or
 * computed totals come from the code that fills or reads it; it also points to a
 * FactorHeaderGovTax through FactorHeaderGovTax_1.
 */
using System;

namespace AssistantTax.Domain.F_factor;

public class FactorHeader
{
    public decimal kh_for { get; set; }

    public decimal factor { get; set; }

    public long BusyUser { get; set; }

    public long Event_ID { get; set; }

    public decimal sh_ttl { get; set; }

    /// <summary>
    /// Kept as text, so no date format or range is enforced here.
    /// </summary>
    public string date { get; set; }

    public long recIndex { get; set; }

    public decimal factorRooz { get; set; }

    public int Event_Row { get; set; }

    public byte TypeFactor { get; set; }

    public byte TypeStatusParcel { get; set; }

    public long RowIndex { get; set; }

    /// <summary>
    /// Nullable, unlike most numeric fields here, so a missing value stays distinct from zero.
    /// </summary>
    public byte? IDSubstation { get; set; }

    public long UserID { get; set; }

    public string timeOutput { get; set; }

    public Guid RecordID { get; set; }

    public string SharhHeader { get; set; }

    public decimal DayCount { get; set; }

    public decimal TimeCount { get; set; }

    /// <summary>
    /// Nullable like IDSubstation, so an absent value reads as null rather than zero.
    /// </summary>
    public long? CostDomain_ID { get; set; }

    public int? Currency { get; set; }

    public int Miz { get; set; }

    public long? CostWorkStation_ID { get; set; }

    public byte TypeTasvieh { get; set; }

    /// <summary>
    /// Non-nullable, so an unset value is DateTime.MinValue; DataTimeEdit below is nullable and can
    /// stay null.
    /// </summary>
    public DateTime DataTimeCreate { get; set; }

    public DateTime? DataTimeEdit { get; set; }

    public decimal MablagBedBes { get; set; }

    public decimal MablagNaghd { get; set; }

    public decimal MablagPishPardakht { get; set; }

    public int? CurrencyUnitsID { get; set; }

    public decimal ExchangeRate { get; set; }

    public string? NumberKotaz { get; set; }

    public string? DateKotaz { get; set; }

    public string? Inn { get; set; }

    public string? Inp { get; set; }

    public string? Ins { get; set; }

    public string? Inty { get; set; }

    public string? Inno { get; set; }

    public string? Irtaxid { get; set; }

    /// <summary>
    /// Virtual, so a derived type can override this property.
    /// </summary>
    public virtual FactorHeaderGovTax FactorHeaderGovTax_1 { get; set; }
}
