using System;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// The supplemental code-quality metrics of a read. A metric the reader did not compute is an
	/// empty ValueGradePair, never null.
	/// </summary>
	public class CodeQualitySupplemental
	{
		#region Fields
		private ValueGradePair mBackgroundUniformity;
		private ValueGradePair mSymbolSeparability;
		private ValueGradePair mModuleSeparability;
		private ValueGradePair mFinderPatternContinuous;
		private ValueGradePair mFinderPatternDotMatrix;
		private ValueGradePair mImageSharpness;
		#endregion

		#region Constructor
		/// <summary>
		/// The six supplemental metrics.
		/// </summary>
		public CodeQualitySupplemental(ValueGradePair backgroundUniformity, ValueGradePair symbolSeparability,
			ValueGradePair moduleSeparability, ValueGradePair finderPatternContinuous,
			ValueGradePair finderPatternDotMatrix, ValueGradePair imageSharpness)
		{
			mBackgroundUniformity = backgroundUniformity;
			mSymbolSeparability = symbolSeparability;
			mModuleSeparability = moduleSeparability;
			mFinderPatternContinuous = finderPatternContinuous;
			mFinderPatternDotMatrix = finderPatternDotMatrix;
			mImageSharpness = imageSharpness;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Background uniformity.
		/// </summary>
		public ValueGradePair BackgroundUniformity
		{
			get { return mBackgroundUniformity; }
		}

		/// <summary>
		/// Symbol separability.
		/// </summary>
		public ValueGradePair SymbolSeparability
		{
			get { return mSymbolSeparability; }
		}

		/// <summary>
		/// Module separability.
		/// </summary>
		public ValueGradePair ModuleSeparability
		{
			get { return mModuleSeparability; }
		}

		/// <summary>
		/// Finder pattern (continuous).
		/// </summary>
		public ValueGradePair FinderPatternContinuous
		{
			get { return mFinderPatternContinuous; }
		}

		/// <summary>
		/// Finder pattern (dot matrix).
		/// </summary>
		public ValueGradePair FinderPatternDotMatrix
		{
			get { return mFinderPatternDotMatrix; }
		}

		/// <summary>
		/// Image sharpness.
		/// </summary>
		public ValueGradePair ImageSharpness
		{
			get { return mImageSharpness; }
		}
		#endregion
	}
}
