namespace ObdaNor
{
	/// <summary>
	/// Przydział ucznia do grupy (wiersz tabeli Przydziel).
	/// </summary>
	public class CPrzydziel
	{
		public int PrzydzielID;
	}
}
