/*
 * Declares the handler signature for events that carry DatePeriodDatesArgs.
 */
namespace Tortadex.SharedItems.Components;

public delegate void DatePeriodDatesHandler(object sender, DatePeriodDatesArgs e);
