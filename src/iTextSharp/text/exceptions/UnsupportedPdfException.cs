using System;

namespace iTextSharp.text.exceptions {
	/**
	 * UnsupportedPdfException is thrown when a PDF file with an unsupported version is encountered.
	 */
	public class UnsupportedPdfException : InvalidPdfException {

		/**
		 * Constructs an UnsupportedPdfException.
		 */
		public UnsupportedPdfException(String message)
			: base(message) {
		}
	}
}
