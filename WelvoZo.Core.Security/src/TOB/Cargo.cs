/*
 * Property bag with a nullable sequence code, description and nullable company code, plus a
 * List-derived collection of them.
 */
using System;
using System.Collections.Generic;

namespace WelvoZo.Core.Security.TOB
{
	public class Cargo
	{
		public Decimal? CO_SEQ_CARGO{get; set;}
		public String DS_CARGO{get; set;}
		public Int32? CO_EMPRESA{get; set;}
	}

	public class CargoCollection : List<Cargo>
	{
	}
}
