/*
 * Plain holder of two string reasons and two UbiDate bounds, with no checks between them.
 */
using System;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationMSA
{
	public class PeriodeSalarieDTSMSA
	{
		public String MotifDebut { get; set; }
		public String MotifFin { get; set; }
		public UbiDate DateDebut { get; set; }
		public UbiDate DateFin { get; set; }
	}
}
