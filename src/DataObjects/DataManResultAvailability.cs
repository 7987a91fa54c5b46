using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// Status of a read result and of its parts (general status, validation, code quality,
	/// calibration). The callers test one and the same good outcome under several names
	/// (NoError, Success, Available, Valid, Good, gsContinue), so these are one value; likewise the
	/// general no-read is tested as NoCodeFound and as Failed.
	/// </summary>
	public enum DataManResultAvailability
	{
		/// <summary>The reader did not compute this part.</summary>
		NotAvailable = 0,
		/// <summary>Good: a code was read, or the part passed.</summary>
		Available = 1,
		/// <summary>Same as Available (general status: a code was read).</summary>
		NoError = Available,
		/// <summary>Same as Available.</summary>
		Success = Available,
		/// <summary>Same as Available (validation or code quality passed).</summary>
		Valid = Available,
		/// <summary>Same as Available.</summary>
		Good = Available,
		/// <summary>Same as Available (the process monitor counts it as a read).</summary>
		gsContinue = Available,
		/// <summary>The part (validation, code quality, calibration) failed.</summary>
		Invalid = 2,
		/// <summary>General status: no code was found.</summary>
		NoCodeFound = 3,
		/// <summary>Same as NoCodeFound (general status of a failed read).</summary>
		Failed = NoCodeFound,
	}
}
