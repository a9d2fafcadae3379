/*
 * A serializable List<Customer> with no members of its own.
 */
using System;
using System.Collections.Generic;

namespace Entrepreneur.World {
	[Serializable]
	public class CustomerList : List<Customer> {
		public CustomerList() {
		}
	}
}
