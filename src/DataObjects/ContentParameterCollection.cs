using System;
using System.Collections;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
	/// <summary>
	/// Parameters in the order they were added, also found by path.
	/// </summary>
	public class ContentParameterCollection : IEnumerable
	{
		#region Data Members

		private ArrayList mParameters = new ArrayList();
		private Hashtable mByPath = new Hashtable();

		#endregion

		#region Properties

		/// <summary>
		/// The number of parameters.
		/// </summary>
		public int Count
		{
			get { return mParameters.Count; }
		}

		/// <summary>
		/// The parameter with this path, or null when there is none.
		/// </summary>
		public ContentParameter this[string path]
		{
			get { return (path == null) ? null : (ContentParameter)mByPath[path]; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Adds a parameter at the end.
		/// </summary>
		public void Add(ContentParameter parameter)
		{
			mParameters.Add(parameter);
			if (parameter != null && !mByPath.Contains(parameter.ParameterPathIdentifier))
			{
				mByPath.Add(parameter.ParameterPathIdentifier, parameter);
			}
		}

		/// <summary>
		/// Whether this very parameter is in the collection.
		/// </summary>
		public bool Contains(ContentParameter parameter)
		{
			return mParameters.Contains(parameter);
		}

		/// <summary>
		/// The parameters in the order they were added.
		/// </summary>
		public ContentParameter[] ToArray()
		{
			return (ContentParameter[])mParameters.ToArray(typeof(ContentParameter));
		}

		/// <summary>
		/// Enumerates the parameters in the order they were added.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return mParameters.GetEnumerator();
		}

		#endregion
	}
}
