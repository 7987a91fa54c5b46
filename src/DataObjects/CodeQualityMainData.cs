using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// The main code-quality (verification) result of a read under one metric set. String
	/// members are "" and metric pairs are empty ValueGradePairs when the reader did not compute
	/// them; none is null.
	/// </summary>
	public class CodeQualityMainData
	{
		#region Fields
		private string mMode;
		private string mMethod;
		private string mAimDpmGrade;
		private string mSymbolGrade;
		private ValueGradePair mSymbolContrast;
		private string mModulation;
		private ValueGradePair mAxialNonUniformity;
		private ValueGradePair mGridNonUniformity;
		private ValueGradePair mUnusedErrorCorrection;
		private ValueGradePair mLMin;
		private string mFpd;
		private ValueGradePair mPrintGrowthHorizontal;
		private ValueGradePair mPrintGrowthVertical;
		private string mRd;
		private string mExtremeReflectance;
		private string mDecode;
		private ValueGradePair mAngleOfDistortion;
		private ValueGradePair mCellFillX;
		private ValueGradePair mCellFillY;
		private ValueGradePair mSizeOvalityFailed;
		private ValueGradePair mPositionFailed;
		#endregion

		#region Constructor
		/// <summary>
		/// A main result with all its fields (null strings are stored as "").
		/// </summary>
		public CodeQualityMainData(string mode, string method, string aimDpmGrade, string symbolGrade,
			ValueGradePair symbolContrast, string modulation, ValueGradePair axialNonUniformity, ValueGradePair gridNonUniformity,
			ValueGradePair unusedErrorCorrection, ValueGradePair lMin, string fpd, ValueGradePair printGrowthHorizontal,
			ValueGradePair printGrowthVertical, string rd, string extremeReflectance, string decode,
			ValueGradePair angleOfDistortion, ValueGradePair cellFillX, ValueGradePair cellFillY, ValueGradePair sizeOvalityFailed,
			ValueGradePair positionFailed)
		{
			mMode = mode ?? "";
			mMethod = method ?? "";
			mAimDpmGrade = aimDpmGrade ?? "";
			mSymbolGrade = symbolGrade ?? "";
			mSymbolContrast = symbolContrast;
			mModulation = modulation ?? "";
			mAxialNonUniformity = axialNonUniformity;
			mGridNonUniformity = gridNonUniformity;
			mUnusedErrorCorrection = unusedErrorCorrection;
			mLMin = lMin;
			mFpd = fpd ?? "";
			mPrintGrowthHorizontal = printGrowthHorizontal;
			mPrintGrowthVertical = printGrowthVertical;
			mRd = rd ?? "";
			mExtremeReflectance = extremeReflectance ?? "";
			mDecode = decode ?? "";
			mAngleOfDistortion = angleOfDistortion;
			mCellFillX = cellFillX;
			mCellFillY = cellFillY;
			mSizeOvalityFailed = sizeOvalityFailed;
			mPositionFailed = positionFailed;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Quality mode as the reader names it (e.g. "Mark Quality"), or "".
		/// </summary>
		public string Mode
		{
			get { return mMode; }
		}

		/// <summary>
		/// Grading method (e.g. "ISO 15415", "AS9132-LaserEtch", "AS9132-Dotpeen"); picks the panel that shows the metrics. Never null.
		/// </summary>
		public string Method
		{
			get { return mMethod; }
		}

		/// <summary>
		/// Overall grade under AIM DPM, or "".
		/// </summary>
		public string AimDpmGrade
		{
			get { return mAimDpmGrade; }
		}

		/// <summary>
		/// Overall symbol grade, or "".
		/// </summary>
		public string SymbolGrade
		{
			get { return mSymbolGrade; }
		}

		/// <summary>
		/// Symbol contrast (also the cell contrast of the laser-etch method).
		/// </summary>
		public ValueGradePair SymbolContrast
		{
			get { return mSymbolContrast; }
		}

		/// <summary>
		/// Modulation grade, or "".
		/// </summary>
		public string Modulation
		{
			get { return mModulation; }
		}

		/// <summary>
		/// Axial non-uniformity.
		/// </summary>
		public ValueGradePair AxialNonUniformity
		{
			get { return mAxialNonUniformity; }
		}

		/// <summary>
		/// Grid non-uniformity.
		/// </summary>
		public ValueGradePair GridNonUniformity
		{
			get { return mGridNonUniformity; }
		}

		/// <summary>
		/// Unused error correction.
		/// </summary>
		public ValueGradePair UnusedErrorCorrection
		{
			get { return mUnusedErrorCorrection; }
		}

		/// <summary>
		/// Minimum reflectance.
		/// </summary>
		public ValueGradePair LMin
		{
			get { return mLMin; }
		}

		/// <summary>
		/// Fixed pattern damage grade, or "".
		/// </summary>
		public string Fpd
		{
			get { return mFpd; }
		}

		/// <summary>
		/// Horizontal print growth (Value with Units).
		/// </summary>
		public ValueGradePair PrintGrowthHorizontal
		{
			get { return mPrintGrowthHorizontal; }
		}

		/// <summary>
		/// Vertical print growth (Value with Units).
		/// </summary>
		public ValueGradePair PrintGrowthVertical
		{
			get { return mPrintGrowthVertical; }
		}

		/// <summary>
		/// Reflectance margin grade, or "".
		/// </summary>
		public string Rd
		{
			get { return mRd; }
		}

		/// <summary>
		/// Extreme reflectance, or "".
		/// </summary>
		public string ExtremeReflectance
		{
			get { return mExtremeReflectance; }
		}

		/// <summary>
		/// Decode grade, or "".
		/// </summary>
		public string Decode
		{
			get { return mDecode; }
		}

		/// <summary>
		/// Angle of distortion (AS9132 methods).
		/// </summary>
		public ValueGradePair AngleOfDistortion
		{
			get { return mAngleOfDistortion; }
		}

		/// <summary>
		/// Horizontal cell fill (AS9132-LaserEtch).
		/// </summary>
		public ValueGradePair CellFillX
		{
			get { return mCellFillX; }
		}

		/// <summary>
		/// Vertical cell fill (AS9132-LaserEtch).
		/// </summary>
		public ValueGradePair CellFillY
		{
			get { return mCellFillY; }
		}

		/// <summary>
		/// Dot size and ovality failures (AS9132-Dotpeen).
		/// </summary>
		public ValueGradePair SizeOvalityFailed
		{
			get { return mSizeOvalityFailed; }
		}

		/// <summary>
		/// Dot position failures (AS9132-Dotpeen).
		/// </summary>
		public ValueGradePair PositionFailed
		{
			get { return mPositionFailed; }
		}
		#endregion
	}
}
