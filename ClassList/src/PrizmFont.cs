/*
 * Lists four font choices, valued from zero in declared order.
 */
namespace ClassList
{
	public enum PrizmFont
	{
		FIVExSEVEN,
		TENxFOURTEEN,
		TWENTYxTWENTYFOUR,
		SEVENxFOURTEEN
	}
}
