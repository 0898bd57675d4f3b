/*
 * Event arguments that carry one RequestResource to a handler in the RequestData field.
 */
using System;

namespace BradaTo.SDK {
	public class RequestResourceHandlerArgs : EventArgs {
		public RequestResource RequestData;
		public RequestResourceHandlerArgs(RequestResource requestData) {
			this.RequestData = requestData;
		}
	}
}
