using System;
using System.Collections;
using System.IO;
using System.Text;

using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// The workers that move parameter values and configurations between program and reader.
	/// </summary>
	public partial class ManagerBase
	{
		#region Factories
		/// <summary>
		/// A worker that makes the reader keep its current settings.
		/// </summary>
		public ApplyWorker GetApplyWorker()
		{
			return new ApplyWorker(this);
		}

		/// <summary>
		/// A worker that resets one setup ("" = all) to defaults and re-reads the values.
		/// </summary>
		public DefaultWorker GetDefaultWorker(string setupId)
		{
			return new DefaultWorker(this, setupId);
		}

		/// <summary>
		/// A worker that re-reads every parameter value from the reader.
		/// </summary>
		public GetAllWorker GetGetAllWorker()
		{
			return new GetAllWorker(this);
		}

		/// <summary>
		/// A worker that re-reads one parameter path in each setup that holds it.
		/// </summary>
		public GetOneWorker GetGetOneWorker(string parameterPath)
		{
			return new GetOneWorker(this, parameterPath);
		}

		/// <summary>
		/// A worker that sends one parameter's value.
		/// </summary>
		public ParameterValueUpdateWorker GetParameterValueUpdateWorker(ContentParameter parameter)
		{
			return new ParameterValueUpdateWorker(this, parameter);
		}

		/// <summary>
		/// A worker that sends the values of several parameters together.
		/// </summary>
		public ParameterValueUpdateWorkerM GetParameterValueUpdateWorkerM(ContentParameterCollection parameters)
		{
			return new ParameterValueUpdateWorkerM(this, parameters);
		}

		/// <summary>
		/// A worker that writes the reader's configuration to a file.
		/// </summary>
		public SaveConfigWorker GetSaveConfigWorker(string path, bool includeExpert)
		{
			return new SaveConfigWorker(this, path, includeExpert);
		}

		/// <summary>
		/// A worker that sends a configuration file to the reader and re-reads the values.
		/// </summary>
		public OpenConfigWorker GetOpenConfigWorker(string path)
		{
			return new OpenConfigWorker(this, path);
		}

		/// <summary>
		/// A worker that saves the reader's device info to DeviceInfo.xml in the user's documents.
		/// </summary>
		public SaveDeviceInfoWorker GetSaveDeviceInfoWorker()
		{
			return new SaveDeviceInfoWorker(this);
		}
		#endregion

		#region Workers
		/// <summary>
		/// POST /apply.
		/// </summary>
		public class ApplyWorker : WorkerThreadBase
		{
			internal ApplyWorker(ManagerBase manager)
				: base(manager)
			{
			}

			protected override void DoWork()
			{
				Manager.Send("POST", "/apply", null, (byte[])null);
			}
		}

		/// <summary>
		/// POST /default (Setup header unless all), then the values are re-read.
		/// </summary>
		public class DefaultWorker : WorkerThreadBase
		{
			private string mSetupId;

			internal DefaultWorker(ManagerBase manager, string setupId)
				: base(manager)
			{
				mSetupId = setupId;
			}

			protected override void DoWork()
			{
				Hashtable headers = new Hashtable();
				if (mSetupId != null && mSetupId.Length > 0)
					headers["Setup"] = mSetupId;
				Manager.Send("POST", "/default", headers, (byte[])null);
				Manager.RefreshSetups();
			}
		}

		/// <summary>
		/// Re-reads every setup's values.
		/// </summary>
		public class GetAllWorker : WorkerThreadBase
		{
			internal GetAllWorker(ManagerBase manager)
				: base(manager)
			{
			}

			protected override void DoWork()
			{
				Manager.RefreshSetups();
			}
		}

		/// <summary>
		/// GET /value of the parameter of that path in each setup that holds it, given to the
		/// parameter as a value from the device.
		/// </summary>
		public class GetOneWorker : WorkerThreadBase
		{
			private string mParameterPath;

			internal GetOneWorker(ManagerBase manager, string parameterPath)
				: base(manager)
			{
				mParameterPath = parameterPath;
			}

			protected override void DoWork()
			{
				foreach (SetupTree setup in Setups(Manager.SetupContainer))
				{
					ContentParameter parameter = setup.ContentDataObjects[mParameterPath];
					if (parameter == null)
						continue;
					string value = Manager.ReadValue(parameter);
					ManagerBase manager = Manager;
					manager.Post(delegate(object state)
					{
						manager.UpdateFromDevice(parameter, value);
					});
				}
			}
		}

		/// <summary>
		/// PUT /value of one parameter. A refused value raises ErrorArrived, the parameter goes back
		/// to the reader's value, and the worker fails with the reader's reason.
		/// </summary>
		public class ParameterValueUpdateWorker : WorkerThreadBase
		{
			private ContentParameter mParameter;

			internal ParameterValueUpdateWorker(ManagerBase manager, ContentParameter parameter)
				: base(manager)
			{
				mParameter = parameter;
			}

			protected override void DoWork()
			{
				string refusal = Manager.TransmitValue(mParameter);
				if (refusal != null)
				{
					Manager.RaiseErrorArrived(refusal);
					string value = Manager.ReadValue(mParameter);
					ManagerBase manager = Manager;
					ContentParameter parameter = mParameter;
					manager.Post(delegate(object state)
					{
						manager.UpdateFromDevice(parameter, value);
					});
					throw new InvalidOperationException(refusal);
				}
			}
		}

		/// <summary>
		/// PUT /values with one line per parameter; a refusal fails the worker with the reader's
		/// reason.
		/// </summary>
		public class ParameterValueUpdateWorkerM : WorkerThreadBase
		{
			private ContentParameterCollection mParameters;

			internal ParameterValueUpdateWorkerM(ManagerBase manager, ContentParameterCollection parameters)
				: base(manager)
			{
				mParameters = parameters;
			}

			protected override void DoWork()
			{
				StringBuilder lines = new StringBuilder();
				foreach (ContentParameter parameter in mParameters)
					lines.Append(parameter.Tree.Id).Append('\t').Append(parameter.ParameterPathIdentifier).Append('\t').Append(parameter.ValueString).Append('\n');
				Manager.Send("PUT", "/values", null, lines.ToString());
			}
		}

		/// <summary>
		/// GET /config (Expert header) written to the file.
		/// </summary>
		public class SaveConfigWorker : WorkerThreadBase
		{
			private string mPath;
			private bool mIncludeExpert;

			internal SaveConfigWorker(ManagerBase manager, string path, bool includeExpert)
				: base(manager)
			{
				mPath = path;
				mIncludeExpert = includeExpert;
			}

			protected override void DoWork()
			{
				Hashtable headers = new Hashtable();
				headers["Expert"] = mIncludeExpert ? "true" : "false";
				File.WriteAllBytes(mPath, Manager.Send("GET", "/config", headers, (byte[])null).Body);
			}
		}

		/// <summary>
		/// PUT /config with the file's bytes, then the values are re-read.
		/// </summary>
		public class OpenConfigWorker : WorkerThreadBase
		{
			private string mPath;

			internal OpenConfigWorker(ManagerBase manager, string path)
				: base(manager)
			{
				mPath = path;
			}

			protected override void DoWork()
			{
				Manager.Send("PUT", "/config", null, File.ReadAllBytes(mPath));
				Manager.RefreshSetups();
			}
		}

		/// <summary>
		/// GET /device.xml written to DeviceInfo.xml in the user's documents folder.
		/// </summary>
		public class SaveDeviceInfoWorker : WorkerThreadBase
		{
			internal SaveDeviceInfoWorker(ManagerBase manager)
				: base(manager)
			{
			}

			protected override void DoWork()
			{
				string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DeviceInfo.xml");
				File.WriteAllBytes(path, Manager.Send("GET", "/device.xml", null, (byte[])null).Body);
			}
		}
		#endregion
	}
}
