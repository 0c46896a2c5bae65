using System;
using System.IO;

namespace iTextSharp.text.exceptions {
	/**
	 * InvalidPdfException is thrown when a PDF file with an invalid cross-reference table or trailer is encountered.
	 */
	 public class InvalidPdfException : System.IO.IOException {

		/**
		 * Constructs an InvalidPdfException.
		 */
		 public InvalidPdfException(String message) : base(message) {  
		 }
	}

}
