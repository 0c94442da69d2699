using System;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Plf.MessageParser.Responses;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
	public partial class Device
	{
		/// <summary>
		/// The configuration of the parameter at a device address whose data is the device's identity
		/// (see <see cref="IdentificationResponse"/>)
		/// </summary>
		public const int IdentityConfigurationId = 0xFFFF;

		/// <summary>
		/// Gets the address the device answers on
		/// </summary>
		public int Address { get; private set; }

		/// <summary>
		/// Takes the identity the device answered with, and checks it against the device descriptions.
		/// </summary>
		/// <returns>true when the device has just become identified</returns>
		internal bool ApplyIdentity( IdentificationResponse identity )
		{
			Heard();
			DeviceStatus before = Status;
			Address = identity.Address;
			Generation = identity.Generation;
			BaseParameterID = identity.BaseParameterId;
			ParameterOffset = identity.ParameterOffset;
			IsController = identity.IsController;
			IsMark1 = identity.Generation == Generation0;
			Name = identity.Name;
			var variants = new VariantIdentifiers();
			foreach ( var v in identity.Variants )
			{
				variants.Add( new VariantIdentifier( v.Item1, v.Item2, v.Item3 ) );
			}
			IdentifiedVariant = variants;
			Status = Descriptions.Find( Generation ) != null ? DeviceStatus.Identified : DeviceStatus.Unidentifiable;
			if ( Status == DeviceStatus.Unidentifiable && before != DeviceStatus.Unidentifiable )
			{
				Logger?.WarnFormatted( "Device {0} at address {1}: no description of generation {2}", Name, Address, Generation );
			}
			if ( Status == DeviceStatus.Identified && before != DeviceStatus.Identified )
			{
				Identified?.Invoke( this, EventArgs.Empty );
				return true;
			}
			return false;
		}

		/// <summary>
		/// Notes that the device has answered
		/// </summary>
		internal void Heard()
		{
			LastResponseTime = DateTime.UtcNow;
		}

		/// <summary>
		/// Gets whether the device has been silent longer than the communications loss period
		/// </summary>
		internal bool IsSilent( float commsLossSeconds )
		{
			return ( DateTime.UtcNow - LastResponseTime ).TotalSeconds > commsLossSeconds;
		}

		/// <summary>
		/// Raises CommsLost
		/// </summary>
		internal void OnCommsLost()
		{
			Status = DeviceStatus.Unknown;
			CommsLost?.Invoke( this, EventArgs.Empty );
		}

		/// <summary>
		/// Raises this device's GotParameter
		/// </summary>
		internal void OnGotParameter( GotParameterEventArgs e )
		{
			GotParameter?.Invoke( this, e );
		}

		/// <summary>
		/// Raises this device's GotConfiguration
		/// </summary>
		internal void OnGotConfiguration( GotConfigurationEventArgs e )
		{
			GotConfiguration?.Invoke( this, e );
		}

		public override string ToString()
		{
			return string.Format( "{0} (generation {1}, base parameter {2})", Name, Generation, BaseParameterID );
		}
	}
}
