using System;
using System.Collections;
using System.IO;

using Cognex.GalnoRia.DataMan.Data.Serial;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UIBase
{
	/// <summary>
	/// The download of the reader's setups and the sending of parameter edits (auto-transmit).
	/// </summary>
	public partial class ManagerBase
	{
		#region Download
		/// <summary>
		/// Downloads device.xml, setup.xml, setup_1..3.xml and status.xml into a new
		/// SetupContainer. Runs on a worker thread.
		/// </summary>
		internal SetupContainer DownloadSetupContainer()
		{
			ParameterTree deviceInfo = ParameterTree.FromXml(Send("GET", "/device.xml", null, (byte[])null).BodyText);
			ArrayList setups = DownloadSetups();
			SetupTree mainSetup = (SetupTree)setups[0];
			setups.RemoveAt(0);
			StatusContainer status = StatusContainer.FromXml(Send("GET", "/status.xml", null, (byte[])null).BodyText);
			return new SetupContainer(deviceInfo, mainSetup, (SetupTree[])setups.ToArray(typeof(SetupTree)), status);
		}

		/// <summary>
		/// Downloads the main setup and the additional setups that exist (404 = none), in id order.
		/// </summary>
		private ArrayList DownloadSetups()
		{
			ArrayList setups = new ArrayList();
			setups.Add(ParameterTree.FromXml(Send("GET", "/setup.xml", null, (byte[])null).BodyText));
			for (int n = 1; n <= 3; n++)
			{
				ReaderMessage response = Request("GET", "/setup_" + n + ".xml", null, null);
				if (response.StatusCode == 200)
					setups.Add(ParameterTree.FromXml(response.BodyText));
			}
			return setups;
		}

		/// <summary>
		/// Re-reads the setups from the reader and gives every parameter the reader's value and every
		/// setup the reader's name (on the UI thread, as values from the device, not sent back). Runs
		/// on a worker thread.
		/// </summary>
		internal void RefreshSetups()
		{
			ArrayList setups = DownloadSetups();
			Post(delegate(object state)
			{
				SetupContainer setupContainer = SetupContainer;
				if (setupContainer == null)
					return;
				foreach (SetupTree fresh in setups)
				{
					SetupTree target = fresh.Id == 0 ? setupContainer.MainSetup : setupContainer.AdditionalSetups[fresh.Id];
					if (target == null)
						continue;
					target.NameChanged -= new EventHandler(setup_NameChanged);
					target.Name = fresh.Name;
					target.NameChanged += new EventHandler(setup_NameChanged);
					foreach (ContentParameter freshParameter in fresh.ContentDataObjects)
					{
						ContentParameter parameter = target.ContentDataObjects[freshParameter.ParameterPathIdentifier];
						if (parameter != null)
							UpdateFromDevice(parameter, freshParameter.ValueString);
					}
				}
			});
		}

		/// <summary>
		/// Re-reads status.xml into the SetupContainer. Runs on a worker thread.
		/// </summary>
		internal void RefreshStatus()
		{
			StatusContainer status = StatusContainer.FromXml(Send("GET", "/status.xml", null, (byte[])null).BodyText);
			Post(delegate(object state)
			{
				if (SetupContainer != null)
					SetupContainer.StatusContainer = status;
			});
		}

		/// <summary>
		/// Reads the reader's value of one parameter. Runs on any thread.
		/// </summary>
		internal string ReadValue(ContentParameter parameter)
		{
			Hashtable headers = new Hashtable();
			headers["Setup"] = parameter.Tree.Id;
			headers["Parameter"] = parameter.ParameterPathIdentifier;
			return Send("GET", "/value", headers, (byte[])null).BodyText;
		}

		/// <summary>
		/// Sends the parameter's value (PUT /value); returns the reader's reason when it refuses
		/// the value, else null.
		/// </summary>
		internal string TransmitValue(ContentParameter parameter)
		{
			Hashtable headers = new Hashtable();
			headers["Setup"] = parameter.Tree.Id;
			headers["Parameter"] = parameter.ParameterPathIdentifier;
			try
			{
				Send("PUT", "/value", headers, parameter.ValueString);
			}
			catch (InvalidOperationException e)
			{
				return e.Message;
			}
			return null;
		}

		/// <summary>
		/// Sets a value that came from the reader; a value the parameter cannot take is logged.
		/// </summary>
		internal void UpdateFromDevice(ContentParameter parameter, string value)
		{
			try
			{
				parameter.SetValueString(value, true);
			}
			catch (ArgumentException e)
			{
				Debug.print(this, 3, e);
			}
		}

		/// <summary>
		/// Makes the container the current one and sends the UI edits of its setups' parameters
		/// and names (null drops the current one). Runs on the UI thread.
		/// </summary>
		internal void InstallSetupContainer(SetupContainer setupContainer)
		{
			if (SetupContainer != null)
				foreach (SetupTree setup in Setups(SetupContainer))
				{
					setup.NameChanged -= new EventHandler(setup_NameChanged);
					foreach (ContentParameter parameter in setup.ContentDataObjects)
						parameter.ValueChanged -= new ParameterValueChangedHandler(parameter_ValueChanged);
				}
			SetupContainer = setupContainer;
			if (setupContainer != null)
				foreach (SetupTree setup in Setups(setupContainer))
				{
					setup.NameChanged += new EventHandler(setup_NameChanged);
					foreach (ContentParameter parameter in setup.ContentDataObjects)
						parameter.ValueChanged += new ParameterValueChangedHandler(parameter_ValueChanged);
				}
		}

		/// <summary>
		/// The main setup and the additional setups of a container.
		/// </summary>
		private static ArrayList Setups(SetupContainer setupContainer)
		{
			ArrayList setups = new ArrayList();
			if (setupContainer.MainSetup != null)
				setups.Add(setupContainer.MainSetup);
			foreach (SetupTree setup in setupContainer.AdditionalSetups.ToArray())
				if (setup != null)
					setups.Add(setup);
			return setups;
		}
		#endregion

		#region Auto-transmit
		/// <summary>
		/// Sends a UI edit of a value to the reader at once while AutoTransmitParameterChanges is
		/// on. A refused value raises ErrorArrived with the reader's reason and the parameter goes
		/// back to the reader's value. Values from the reader are not sent back.
		/// </summary>
		private void parameter_ValueChanged(object sender, ParameterValueChangedEventArgs e)
		{
			if (e.FromDevice || !AutoTransmitParameterChanges || mLink == null)
				return;
			ContentParameter parameter = (ContentParameter)sender;
			AnyParameterChanges = true;
			try
			{
				string refusal = TransmitValue(parameter);
				if (refusal != null)
				{
					RaiseErrorArrived(refusal);
					UpdateFromDevice(parameter, ReadValue(parameter));
				}
			}
			catch (Exception ex) when (ex is IOException || ex is InvalidOperationException)
			{
				// The link is gone (ConnectionLost reports it) or the reader has no value.
				Debug.print(this, 3, ex);
			}
		}

		/// <summary>
		/// Sends a setup's new name (PUT /setup_name) as parameter_ValueChanged sends a value; a
		/// name the reader refuses raises ErrorArrived with its reason.
		/// </summary>
		private void setup_NameChanged(object sender, EventArgs e)
		{
			if (!AutoTransmitParameterChanges || mLink == null)
				return;
			SetupTree setup = (SetupTree)sender;
			AnyParameterChanges = true;
			Hashtable headers = new Hashtable();
			headers["Setup"] = setup.Id;
			try
			{
				Send("PUT", "/setup_name", headers, setup.Name);
			}
			catch (InvalidOperationException ex)
			{
				RaiseErrorArrived(ex.Message);
			}
			catch (IOException ex)
			{
				Debug.print(this, 3, ex);
			}
		}
		#endregion
	}
}
