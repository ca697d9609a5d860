using SMARTentry_Statusmonitor.Data;

namespace SMARTentry_Statusmonitor.Helpers {
	/// <summary>
	/// Interface für den Aktivitätscode und Terminalstatus
	/// </summary>
	public interface ILicense {
		/// <summary>
		/// Teststatus abfragen
		/// </summary>
		/// <returns>True wenn Testbetrieb, sonst false</returns>
		public bool IsDemo();

		/// <summary>
		/// Testmeldung als Text
		/// </summary>
		/// <returns>Meldung als Text</returns>
		public string DemoText();

		/// <summary>
		/// Activierungscode erneut laden
		/// </summary>
		public void ReLoadActivationCode();

		/// <summary>
		/// Terminalstatus filtern
		/// </summary>
		/// <param name="StatusClass">Hintergrund des Textes</param>
		/// <param name="Text">Terminalstatus als Text</param>
		/// <returns>True wenn alles ok, sonst false</returns>
		public bool GetStatus(out string StatusClass, out string Text);

		/// <summary>
		/// Terminalstatus filtern
		/// </summary>
		/// <returns>True wenn alles ok, sonst false</returns>
		public bool IsNotValid();

		/// <summary>
		/// Terminalstatus als Text
		/// </summary>
		/// <returns>Terminalstatus als Text</returns>
		public object NotValidText();
	}
}
