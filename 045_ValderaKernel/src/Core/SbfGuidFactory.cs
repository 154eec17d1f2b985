/*
 * Produces GUIDs through a lazily created generator chosen by Algorithm, which is stored in
 * SbfCoreConfigContainer.GuidAlgorithm. NewGuid builds the generator under a lock on first use.
 * Setting Algorithm discards the generator, so the next call rebuilds it with the new choice.
 */
using System;
using System.Diagnostics;

namespace Valdera.Kernel.Core
{
	public abstract class SbfGuidFactory
	{
		public enum AlgorithmEnum
		{
			Default,
			Sequential
		}

		private static GuidGenerator	_generator;
		private static readonly		 object		_lockForInit		= new object();

		public static AlgorithmEnum Algorithm
		{
			get => SbfCoreConfigContainer.GuidAlgorithm;
			set
			{
				SbfCoreConfigContainer.GuidAlgorithm = value;

				UbiLog.Info("GUIDS", "Algorithm of guids generator has been set to : " + Algorithm);

				lock (_lockForInit)
				{
					_generator	= null;
				}
			}
		}

		public static Guid NewGuid()
		{
			if (_generator == null)
			{
				lock (_lockForInit)
				{
					if (_generator == null)
					{
						UbiLog.Info("GUIDS", "Guids generator will use algorithm : " + Algorithm);

						switch (Algorithm)
						{
							case AlgorithmEnum.Sequential:
								_generator = new SequentialGenerator();
								break;
							default:
								_generator = new BasicDotNetGenerator();
								break;
						}
					}
				}
			}

			return _generator.NewGuid();
		}

		internal abstract class GuidGenerator
		{
			internal abstract Guid NewGuid();
		}

		internal sealed class SequentialGenerator : GuidGenerator
		{
			private readonly Stopwatch	_stopwatch;
			private readonly long		_startTime;
			private readonly double		_frequencyFactor;

			internal SequentialGenerator()
			{
				_stopwatch		= new Stopwatch();
				_stopwatch.Start();
				_startTime		= System.DateTime.UtcNow.Ticks;

				// Converts Stopwatch ticks to 100 ns DateTime ticks; with a Frequency of 3,000,000
				// the factor is about 3.33, so 3,000,000 elapsed ticks become 10,000,000, one
				// second.
				_frequencyFactor	= (double)TimeSpan.TicksPerSecond / Stopwatch.Frequency;
			}

			private long GetTicks()
			{
				return _startTime + ((long)(_stopwatch.ElapsedTicks * _frequencyFactor));
			}

			internal override Guid NewGuid()
			{
				byte[] randomBytes	= System.Guid.NewGuid().ToByteArray();

				// Dividing 100 ns ticks by 100 makes the value advance every 10 microseconds.
				// Bytes 0 to 6 take bytes of it as copied below, byte 7 gets a fixed value, and
				// bytes 8 to 15 stay random.
				long time			= GetTicks() / 100;

				byte[] timeBytes	= BitConverter.GetBytes(time);

				Array.Copy(timeBytes,   3,  randomBytes, 0, 4);
				Array.Copy(timeBytes,   1,  randomBytes, 4, 2);
				Array.Copy(timeBytes,   0,  randomBytes, 6, 1);

				randomBytes[ 7]		= 0xe0;

				return new Guid(randomBytes);
			}
		}

		internal sealed class BasicDotNetGenerator : GuidGenerator
		{
			internal override Guid NewGuid()
			{
				return Guid.NewGuid();
			}
		}
	}
} 
