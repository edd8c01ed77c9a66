using System;
using System.Threading;
using Braneza.Charon.Communication;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;


namespace Braneza.Charon.Pneumatics
{
	/// <summary>
	/// Fluidics LED control over the LIN bus.
	/// </summary>
	/// <since>1.6</since>
	public partial class Fluidics
	{
		/// <summary>
		/// Sets the light stars color.
		/// </summary>
		/// <param name="position">The side whose LEDs are set.</param>
		/// <param name="color">The color to show.</param>
		private static bool SetLEDColor ( LEDPositions position, LEDColors color )
		{
			byte dark = ( byte ) LEDColors.Dark, red = ( byte ) LEDColors.Red, green = ( byte ) LEDColors.Green, orange = ( byte ) LEDColors.Orange;
			byte yellow = ( byte ) LEDColors.Yellow, purple = ( byte ) LEDColors.Purple, blue = ( byte ) LEDColors.Blue;

			// The six bytes are sent in one frame: the first three are the left half and the last
			// three the right half.
			byte[] redLeft = { red, red, red, dark, dark, dark };
			byte[] redRight = { dark, dark, dark, red, red, red };
			byte[] greenAll = { green, green, green, green, green, green };
			byte[] orangeAll = { orange, orange, orange, orange, orange, orange };
			byte[] yellowLeft = { yellow, yellow, yellow, dark, dark, dark };
			byte[] yellowRight = { dark, dark, dark, yellow, yellow, yellow };
			byte[] darkLeft = { dark, dark, dark, dark, dark, dark };
			byte[] darkRight = { dark, dark, dark, dark, dark, dark };
			byte[] purpleAll = { purple, purple, purple, purple, purple, purple };
			byte[] blueAll = { blue, blue, blue, blue, blue, blue };
			byte[] response, pattern;

			switch ( color )
			{
				// Green, Orange, Purple and Blue light all six regardless of position; Red and
				// Yellow light only the chosen half and darken the other.
				case LEDColors.Dark:
					pattern = position == LEDPositions.Left ? darkLeft : darkRight;
					break;
				case LEDColors.Green:
					pattern = greenAll;
					break;
				case LEDColors.Red:
					pattern = position == LEDPositions.Left ? redLeft : redRight;
					break;
				case LEDColors.Orange:
					pattern = orangeAll;
					break;
				case LEDColors.Yellow:
					pattern = position == LEDPositions.Left ? yellowLeft : yellowRight;
					break;
				case LEDColors.Purple:
					pattern = purpleAll;
					break;
				case LEDColors.Blue:
					pattern = blueAll;
					break;
				// An undefined colour value sends nothing to the bus and reports false.
				default:
					return false;
			}

			// The left side is driven at LightStars and the right side at Charon; the position
			// argument picks both the address and, for Dark, Red and Yellow, the half-pattern.
			LINAddresses address = position == LEDPositions.Left ? LINAddresses.LightStars : LINAddresses.Charon;

			// Initialize obligatory LEDs
			DCent.SendToLIN (
				address
				, ( byte ) DCentRequests.RSPINI
				, 0, 0, 0, 0, 0, 0
				, out response
			);

			// Turn on my LED, and off others
			DCent.SendToLIN (
				address
				, ( byte ) DCentRequests.RSPINI
				, pattern [ 0 ], pattern [ 1 ], pattern [ 2 ], pattern [ 3 ], pattern [ 4 ], pattern [ 5 ]
				, out response
			);
			// The same pattern frame is sent four times in a row; removing repeats changes how
			// many frames the device receives.
			DCent.SendToLIN (
				address
				, ( byte ) DCentRequests.RSPINI
				, pattern [ 0 ], pattern [ 1 ], pattern [ 2 ], pattern [ 3 ], pattern [ 4 ], pattern [ 5 ]
				, out response
			);
			DCent.SendToLIN (
				address
				, ( byte ) DCentRequests.RSPINI
				, pattern [ 0 ], pattern [ 1 ], pattern [ 2 ], pattern [ 3 ], pattern [ 4 ], pattern [ 5 ]
				, out response
			);
			DCent.SendToLIN (
				address
				, ( byte ) DCentRequests.RSPINI
				, pattern [ 0 ], pattern [ 1 ], pattern [ 2 ], pattern [ 3 ], pattern [ 4 ], pattern [ 5 ]
				, out response
			);

			// The closing frame fills all six data bytes with the Exit request code, the same
			// filler used in the other requests in this file.
			DCent.SendToLIN (
				address
				, ( byte ) DCentRequests.RSPINI
				, ( byte ) DCentRequests.Exit
				, ( byte ) DCentRequests.Exit
				, ( byte ) DCentRequests.Exit
				, ( byte ) DCentRequests.Exit
				, ( byte ) DCentRequests.Exit
				, ( byte ) DCentRequests.Exit
				, out response
			);

			// True only means the colour was recognised; SendToLIN results and responses are not
			// checked.
			return true;
		}

		/// <summary>
		/// Does the test led.
		/// </summary>
		public static void DoTestLED()
		{
			try
			{
				byte[] response;

				// Values 1 through 8 are sent in turn to both addresses, Charon before LightStars
				// at each step, so both sides step through the same sequence.
				DCent.SendToLIN (
					LINAddresses.Charon
					, ( byte ) DCentRequests.RSPINI
					, 1, 1, 1, 1, 1, 1
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.LightStars
					, ( byte ) DCentRequests.RSPINI
					, 1, 1, 1, 1, 1, 1
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.Charon
					, ( byte ) DCentRequests.RSPINI
					, 2, 2, 2, 2, 2, 2
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.LightStars
					, ( byte ) DCentRequests.RSPINI
					, 2, 2, 2, 2, 2, 2
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.Charon
					, ( byte ) DCentRequests.RSPINI
					, 3, 3, 3, 3, 3, 3
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.LightStars
					, ( byte ) DCentRequests.RSPINI
					, 3, 3, 3, 3, 3, 3
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.Charon
					, ( byte ) DCentRequests.RSPINI
					, 4, 4, 4, 4, 4, 4
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.LightStars
					, ( byte ) DCentRequests.RSPINI
					, 4, 4, 4, 4, 4, 4
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.Charon
					, ( byte ) DCentRequests.RSPINI
					, 5, 5, 5, 5, 5, 5
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.LightStars
					, ( byte ) DCentRequests.RSPINI
					, 5, 5, 5, 5, 5, 5
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.Charon
					, ( byte ) DCentRequests.RSPINI
					, 6, 6, 6, 6, 6, 6
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.LightStars
					, ( byte ) DCentRequests.RSPINI
					, 6, 6, 6, 6, 6, 6
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.Charon
					, ( byte ) DCentRequests.RSPINI
					, 7, 7, 7, 7, 7, 7
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.LightStars
					, ( byte ) DCentRequests.RSPINI
					, 7, 7, 7, 7, 7, 7
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.Charon
					, ( byte ) DCentRequests.RSPINI
					, 8, 8, 8, 8, 8, 8
					, out response
				);
				DCent.SendToLIN (
					LINAddresses.LightStars
					, ( byte ) DCentRequests.RSPINI
					, 8, 8, 8, 8, 8, 8
					, out response
				);

				// The timeout counts from here, after all sixteen pattern frames have been sent,
				// so time spent sending does not shorten the wait.
				var start = DateTime.Now;
				while ( true )
				{
					// wait
					Thread.Sleep ( 125 );

					DCent.SendToLIN (
						LINAddresses.Charon
						, ( byte ) DCentRequests.RSPINI
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, out response
					);
					//check if hw Done Button is pressed
					if ( (response [ 3 ] & 0x01) == 0x01 || (DateTime.Now - start).TotalSeconds > 1.5 )
						break;
				}
			}
			catch ( Exception )
			{
			}
		}

		/// <summary>
		/// Reads the LED data.
		/// </summary>
		/// <param name="leds">The LED data read.</param>
		/// <returns>true/false</returns>
		private static bool ReadLEDs ( out byte[] leds )
		{
			leds = new byte [ 192 ];
			byte[] response;
			byte row, column;
			bool result;
			try
			{
				// The loop ends when bit 0 of response byte 3 is set, when SendToLIN throws, or
				// after 1.5 seconds without the bit, which is reported as a failure.
				var start = DateTime.Now;
				while ( true )
				{
					// Request LEDs
					DCent.SendToLIN (
						LINAddresses.Charon
						, ( byte ) DCentRequests.STOLED
						, 0
						, 0
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, out response
					);
					//check done blinking
					if ( (response [ 3 ] & 0x01) == 0x01 )
					{
						break;
					}
					if ( (DateTime.Now - start).TotalSeconds > 1.5 )
						throw new TimeoutException ();
					Thread.Sleep ( 100 );
				}

				for ( row = 0; row < 8; row++ )
				{
					for ( column = 0; column < 8; column += 2 )
					{
						DCent.SendToLIN (
							LINAddresses.Charon
							, ( byte ) DCentRequests.STOLED
							, row
							, column
							, ( byte ) DCentRequests.Exit
							, ( byte ) DCentRequests.Exit
							, ( byte ) DCentRequests.Exit
							, ( byte ) DCentRequests.Exit
							, out response
						);
						// Each STOLED reply carries six bytes from index 3, two LEDs of three
						// bytes each, so column steps by 2. Row 1, column 2 lands at 1*24+6 = 30;
						// the last read (7,6) fills 186..191, exactly the 192-byte buffer.
						Array.Copy ( response, 3, leds, row * 8 * 3 + column * 3, 6 );
					}
				}
				result = true;
			}
			catch ( Exception ex )
			{
				// Failures are logged at Debug level and reported through the return value; leds
				// may then hold partial data.
				Logs.Instance.Save ( new Log () { Type = LogTypes.Exception, DataToTranslate = Strings.UnhandledException, Data = ex.Message, Level = LogLevels.Debug } );
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Reads the green.
		/// </summary>
		/// <param name="green">The green data read.</param>
		/// <returns>true/false</returns>
		public static bool ReadGreen ( out byte[] green )
		{
			green = new byte [ 64 ];
			byte[] status, data;
			int step, offset;
			bool result;

			try
			{
				while ( true )
				{
					DCent.SendToLIN (
						LINAddresses.Charon
						, ( byte ) DCentRequests.GTOSTA
						, 0
						, 0
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, out status
					);
					// Unlike ReadLEDs, this poll waits for bit 0 of status byte 3 to be clear, not
					// set. There is no timeout, so a bit that never clears keeps this loop
					// running.
					if ( (status [ 3 ] & 0x01) == 0 )
						break;
					Thread.Sleep ( 100 );
				}

				DCent.SendToLIN (
					LINAddresses.Charon
					, ( byte ) DCentRequests.GTSASA
					, 0
					, 0
					, 0
					, ( byte ) DCentRequests.Exit
					, ( byte ) DCentRequests.Exit
					, ( byte ) DCentRequests.Exit
					, out data
				);
				// GTSASA returns the first two green bytes; the loop below fetches the remaining
				// 62 in pairs starting at offset 2, so offsets 2..62 fill the 64-byte buffer
				// without overlap.
				Array.Copy ( data, 3, green, 0, 2 );
				step = 2;
				for ( offset = 2; offset < 64; offset += step )
				{
					DCent.SendToLIN (
						LINAddresses.Charon
						, ( byte ) DCentRequests.GTSADT
						, ( byte ) offset
						, 2
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, ( byte ) DCentRequests.Exit
						, out status
					);
					Array.Copy ( status, 3, green, offset, step );
				}

				result = true;
			}
			catch ( Exception ex )
			{
				Logs.Instance.Save ( new Log () { Type = LogTypes.Exception, DataToTranslate = Strings.UnhandledException, Data = ex.Message, Level = LogLevels.Debug } );
				result = false;
			}

			return result;
		}
	}
}
