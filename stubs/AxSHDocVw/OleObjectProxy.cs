// Stand-in for the browser's OLE object, as AxWebBrowser.GetOcx() returns it. The host casts it to its own
// declaration of the OLE object interface (IID 00000112-0000-0000-C000-000000000046), which this assembly cannot
// name, and calls SetClientSite. A transparent proxy stands in for the object: it answers that cast, as COM's
// QueryInterface would, for any interface with that IID, and keeps the site it is given.
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace AxSHDocVw
{
	/// <summary>
	/// The proxy behind the object GetOcx() returns.
	/// </summary>
	internal class OleObjectProxy : RealProxy, IRemotingTypeInfo
	{
		#region Fields

		private static readonly Guid IID_IOleObject = new Guid("00000112-0000-0000-C000-000000000046");

		private string mTypeName = typeof(OleObjectProxy).FullName;
		private object mClientSite;

		#endregion

		#region Constructor

		public OleObjectProxy()
			: base(typeof(MarshalByRefObject))
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// The client site last given through SetClientSite, or null.
		/// </summary>
		public object ClientSite
		{
			get { return mClientSite; }
		}

		#endregion

		#region IRemotingTypeInfo

		public string TypeName
		{
			get { return mTypeName; }
			set { mTypeName = value; }
		}

		/// <summary>
		/// The object can be cast to any interface whose IID is that of the OLE object interface.
		/// </summary>
		public bool CanCastTo(Type fromType, object o)
		{
			return fromType.IsInterface && fromType.GUID == IID_IOleObject;
		}

		#endregion

		#region RealProxy

		/// <summary>
		/// SetClientSite keeps the site; any other call fails as not implemented.
		/// </summary>
		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call = (IMethodCallMessage)msg;
			if (call.MethodName == "SetClientSite" && call.ArgCount == 1)
			{
				mClientSite = call.GetArg(0);
				return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
			}
			return new ReturnMessage(new NotImplementedException(call.MethodName), call);
		}

		#endregion
	}
}
