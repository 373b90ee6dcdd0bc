/*
 * Carries a mobile transfer's start time and package history key.
 */
using System;

namespace bravator
{
	internal class mobileStateObj
	{
		public DateTime transactionStart;
		public decimal nPackageHistoryUID;
	}
}
