using Braneza;
using Braneza.Athene;

namespace Braneza.Hephaestus {
	public class DCentAnswerOutOfRangeException : BaseException {

		#region Constructor

		public DCentAnswerOutOfRangeException() {
		}

		#endregion

		#region Method

		/// <summary>
		/// Returns the error message.
		/// </summary>
		/// <returns>The message to return.</returns>
		public override string Message {
			get {
				// Fetched on every read rather than stored when the exception is constructed.
				return global::Hephaestus.EditorEditor.SelectIcon(58);
			}
		}

		#endregion

	}
}
