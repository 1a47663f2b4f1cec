/*
 * Decodes Morse code from a light blinking in camera frames by tracking the brightness of a
 * rectangle centred in the preview. Each DecodeFrame call converts the NV21 frame into the shared
 * pixel array and takes the mean luma of the rectangle. It then moves through four phases: setting
 * a brightness threshold, finding the shortest on and off durations, averaging those durations,
 * and turning timed on/off intervals into dots, dashes, letters and words. A stopwatch times each
 * interval between state changes, and events report calibration progress, state changes and
 * decoded text. StartDecoding must be called before frames are processed.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;

namespace morsedecoder
{
    /// <summary>
    /// Progress of one calibration phase: the current counter, its upper bound and which phase it
    /// belongs to.
    /// </summary>
    public class EventArgsCalibrationFrameCount : EventArgs
    {
        public int CalibrationFrameCountCurrent { get; set; }

        public int CalibrationFrameCountLimit { get; set; }

        public EnumCalibrationFrameCountType CalibrationFrameCountType { get; set; }
    }

    public enum EnumCalibrationFrameCountType
    {
        Primary,
        Secondary,
        LightSource
    }

    public class EventArgsCaptureAreaTrigger : EventArgs
    {
        public EnumLightSourceState LightSourceState { get; set; }
    }

    /// <summary>
    /// Carries the on and off unit durations in milliseconds reached when calibration ends.
    /// </summary>
    public class EventArgsCaptureOnOffPeriod : EventArgs
    {
        public int OnMorsePeriod { get; set; }

        public int OffMorsePeriod { get; set; }
    }

    public class EventArgsDecodedLetter : EventArgs
    {
        public char DecodedLetter { get; set; }
    }

    public class EventArgsDecodedWord : EventArgs
    {
        public char DecodedLetter { get; set; }

        public string DecodedWord { get; set; }
    }

    public class MorseDecoder
    {
        private int previewWidth;
        private int previewHeight;
        private int captureWidth;
        private int captureHeight;

        private int startPositionX;
        private int startPositionY;

        private int frameCount;

        private int[] pixels;
        private int[] interestedPixelNumbers;
        private byte[] buffer;

        /// <summary>
        /// Accepted on and off samples counted in the averaging phase; onOffCount counts every
        /// state change and selects the phase.
        /// </summary>
        private int onCount;
        private int offCount;
        private int onOffCount;

        /// <summary>
        /// Milliseconds of the latest interval, and running totals of the accepted on and off
        /// samples used for the averages.
        /// </summary>
        private long elapsedMilli;
        private long totalOffElapsedMilli;
        private long totalOnElapsedMilli;

        private float avgBrightness;

        private int onMorsePeriod;
        private int offMorsePeriod;

        private int lightsourceFrameCount;

        /// <summary>
        /// Mean brightness above this counts as On, below it as Off.
        /// </summary>
        private float brightnessThreshold;

        private Stopwatch tracker;

        private bool decodingEnabled;
        public bool DecodingEnabled
        {
            get { return decodingEnabled; }
            set { decodingEnabled = value; }
        }

        /// <summary>
        /// Phase bounds in state changes: changes 0-10 form the primary phase and 11-40 the
        /// secondary, so decoding begins at change 41.
        /// </summary>
        private int calibrationFrameCount = 10;
        private int calibrationSecondFrameCount = 30;

        /// <summary>
        /// Intervals shorter than 60 ms are ignored when picking the shortest on and off durations.
        /// </summary>
        private int minThreshold = 60;

        /// <summary>
        /// The threshold phase lasts while its counter is at most 100, and the threshold is 0.9 of
        /// the brightest mean.
        /// </summary>
        private int calibrationLightsourceFrameCount = 100;
        private float lightsourceOffPercentage = 0.9f;

        public int CaptureWidth { get { return captureWidth; } set { captureWidth = value; } }

        public int CaptureHeight { get { return captureHeight; } set { captureHeight = value; } }

        public int OnMorsePeriod { get { return onMorsePeriod; } set { onMorsePeriod = value; } }

        public int OffMorsePeriod { get { return offMorsePeriod; } set { offMorsePeriod = value; } }

        #region Objects

        public event EventHandler<EventArgsCaptureAreaTrigger> EventCaptureAreaTrigger;

        public event EventHandler<EventArgsDecodedLetter> EventNewLetterDecoded;

        public event EventHandler<EventArgsDecodedWord> EventNewWordDecoded;

        public event EventHandler<EventArgsCaptureOnOffPeriod> EventFirstFrameDecoded;

        public event EventHandler<EventArgsCalibrationFrameCount> EventCalibrationFrameCount;

        StringBuilder currentCharacter = new StringBuilder();

        StringBuilder decodedText = new StringBuilder();

        StringBuilder currentWord = new StringBuilder();

        EnumLightSourceState currentState = EnumLightSourceState.Off;
        #endregion

        /// <summary>
        /// pixels must hold at least previewWidth*previewHeight ints, since each frame is converted
        /// into it in full.
        /// </summary>
        public MorseDecoder(int previewWidth, int previewHeight, int[] pixels, byte[] buffer, int captureWidth, int captureHeight)
        {
            this.previewWidth = previewWidth;
            this.previewHeight = previewHeight;
            this.captureWidth = captureWidth;
            this.captureHeight = captureHeight;

            this.buffer = buffer;
            this.pixels = pixels;

            InitialiseFields();
        }

        private void InitialiseFields()
        {
            // Centres the rectangle: a 640x480 preview with a 40x40 area starts at (300, 220).
            // Start and index list are computed only here.
            startPositionX = (previewWidth / 2) - (captureWidth / 2);
            startPositionY = (previewHeight / 2) - (captureHeight / 2);

            interestedPixelNumbers = ImageHelper.FindInterestedPixelNumbers(startPositionX, startPositionY, previewWidth, captureWidth, captureHeight);

            tracker = new Stopwatch();
        }

        /// <summary>
        /// Clears counters, durations and the threshold so calibration starts over; currentState,
        /// the stopwatch and any partly built letter or word keep their values.
        /// </summary>
        public void ResetFields()
        {
            onCount = 0;
            offCount = 0;
            onOffCount = 0;

            elapsedMilli = 0;
            totalOffElapsedMilli = 0;
            totalOnElapsedMilli = 0;

            avgBrightness = 0;

            onMorsePeriod = 0;
            offMorsePeriod = 0;
            brightnessThreshold = 0;

            lightsourceFrameCount = 0;
        }

        /// <summary>
        /// The stopwatch starts here, so the first measured interval also spans the threshold
        /// phase.
        /// </summary>
        public void StartDecoding()
        {
            tracker.Start();
            decodingEnabled = true;
        }

        public void StopDecoding()
        {
            tracker.Stop();
            decodingEnabled = false;
        }

        public void DecodeFrame(byte[] data)
        {
            if (decodingEnabled)
            {
                ImageHelper.ConvertNV21toRGB(this.pixels, data, previewWidth, previewHeight);
                this.avgBrightness = ImageHelper.CalculateAverageBrightnessForArea(this.pixels, interestedPixelNumbers);

                // Turns the luma sum into a mean of 0-255 per pixel.
                this.avgBrightness /= (captureWidth * captureHeight);

                // Threshold phase: whenever 90% of the mean exceeds the threshold, the threshold
                // rises to it, so it ends at 90% of the brightest frame seen. Frames exactly at
                // the threshold don't advance the counter, so this phase needs 101 frames that
                // differ from it. Example: mean 200 sets 180; a later mean of 100 gives 90,
                // reported as Off.
                if (lightsourceFrameCount <= calibrationLightsourceFrameCount)
                {
                    float avgBrightnessOffPercentage = avgBrightness * lightsourceOffPercentage;
                    if (avgBrightnessOffPercentage > brightnessThreshold)
                    {
                        brightnessThreshold = avgBrightness * lightsourceOffPercentage;
                        OnEventCalibrationFrameCount(new EventArgsCalibrationFrameCount { CalibrationFrameCountCurrent = lightsourceFrameCount, CalibrationFrameCountLimit = calibrationLightsourceFrameCount, CalibrationFrameCountType = EnumCalibrationFrameCountType.LightSource });
                        OnEventCaptureAreaTrigger(new EventArgsCaptureAreaTrigger { LightSourceState = EnumLightSourceState.On });
                        lightsourceFrameCount++;
                    }
                    else if(avgBrightnessOffPercentage < brightnessThreshold)
                    {
                        OnEventCalibrationFrameCount(new EventArgsCalibrationFrameCount { CalibrationFrameCountCurrent = lightsourceFrameCount, CalibrationFrameCountLimit = calibrationLightsourceFrameCount, CalibrationFrameCountType = EnumCalibrationFrameCountType.LightSource });
                        OnEventCaptureAreaTrigger(new EventArgsCaptureAreaTrigger { LightSourceState = EnumLightSourceState.Off });
                        lightsourceFrameCount++;
                    }
                }
                else if (currentState == EnumLightSourceState.Off && avgBrightness > brightnessThreshold ||
                    currentState == EnumLightSourceState.On && avgBrightness < brightnessThreshold)
                {
                    // A state change is a mean crossing the threshold against the current state;
                    // equal to it never counts. The interval just ended is read before the
                    // stopwatch restarts at the end of this block.
                    tracker.Stop();
                    elapsedMilli = tracker.ElapsedMilliseconds;

                    // Primary phase: the shortest off and on intervals of at least 60 ms become
                    // the unit durations; a duration of 0 means none yet. An Off-to-On change ends
                    // an off interval, and On-to-Off ends an on interval.
                    if (onOffCount <= calibrationFrameCount)
                    {
                        if (currentState == EnumLightSourceState.Off)
                        {
                            OnEventCaptureAreaTrigger(new EventArgsCaptureAreaTrigger { LightSourceState = EnumLightSourceState.On });
                            if ((elapsedMilli < offMorsePeriod || offMorsePeriod == 0) && elapsedMilli >= minThreshold)
                            {
                                offMorsePeriod = (int)elapsedMilli;
                            }
                        }
                        else
                        {
                            OnEventCaptureAreaTrigger(new EventArgsCaptureAreaTrigger { LightSourceState = EnumLightSourceState.Off });
                            if (elapsedMilli < onMorsePeriod || onMorsePeriod == 0)
                            {
                                if (elapsedMilli >= minThreshold)
                                {
                                    onMorsePeriod = (int)elapsedMilli;
                                }
                            }
                        }

                        OnEventCalibrationFrameCount(new EventArgsCalibrationFrameCount { CalibrationFrameCountCurrent = onOffCount, CalibrationFrameCountLimit = calibrationFrameCount, CalibrationFrameCountType = EnumCalibrationFrameCountType.Primary });
                    }
                    else if (onOffCount <= (calibrationFrameCount + calibrationSecondFrameCount))
                    {
                        // Secondary phase: intervals up to twice the current unit are folded into
                        // a running mean, which replaces the minimum with the first accepted
                        // sample; longer ones are skipped. Off samples may equal twice the unit;
                        // on samples must be shorter. Example: unit 100, on samples 90 and 110
                        // give 200 / 2 = 100.
                        if (currentState == EnumLightSourceState.Off)
                        {
                            OnEventCaptureAreaTrigger(new EventArgsCaptureAreaTrigger { LightSourceState = EnumLightSourceState.On });
                            if (elapsedMilli <= (offMorsePeriod * 2))
                            {
                                totalOffElapsedMilli += elapsedMilli;
                                offCount++;
                                offMorsePeriod = (int)totalOffElapsedMilli / offCount;
                            }
                        }
                        else
                        {
                            OnEventCaptureAreaTrigger(new EventArgsCaptureAreaTrigger { LightSourceState = EnumLightSourceState.Off });
                            if (elapsedMilli < (onMorsePeriod * 2))
                            {
                                totalOnElapsedMilli += elapsedMilli;
                                onCount++;
                                onMorsePeriod = (int)totalOnElapsedMilli / onCount;
                            }
                        }

                        // Reported counter runs 1 to 30 within this phase.
                        OnEventCalibrationFrameCount(new EventArgsCalibrationFrameCount { CalibrationFrameCountCurrent = onOffCount - calibrationFrameCount, CalibrationFrameCountLimit = calibrationSecondFrameCount, CalibrationFrameCountType = EnumCalibrationFrameCountType.Secondary });
                    }
                    else
                    {
                        // Fires at change 41, the first after calibration, with the final unit
                        // durations.
                        if (onOffCount == (calibrationFrameCount + calibrationSecondFrameCount + 1))
                        {
                            OnEventFirstFrameDecoded();
                        }
                        // An off interval ending decides what the pause means: over six off units
                        // closes the word, over two closes the letter, shorter is a gap inside a
                        // letter. With a unit of 100 ms, 700 ends a word, 300 a letter and 150
                        // neither.
                        if (currentState == EnumLightSourceState.Off)
                        {
                            OnEventCaptureAreaTrigger(new EventArgsCaptureAreaTrigger { LightSourceState = EnumLightSourceState.On });
                            // The dots and dashes collected so far go through ToMorseCharacter;
                            // its first character is what the events report.
                            string morse = currentCharacter.ToString().ToMorseCharacter();
                            if (elapsedMilli > (offMorsePeriod * 6))
                            {
                                // The letter is appended before the word event so the reported
                                // word includes it; both buffers are then cleared.
                                currentWord.Append(morse);
                                OnEventNewWordDecoded(morse[0], currentWord.ToString());
                                currentCharacter.Clear();
                                currentWord.Clear();
                            }
                            else if (elapsedMilli > (offMorsePeriod * 2))
                            {
                                currentWord.Append(morse);
                                OnEventNewLetterDecoded(morse[0]);
                                currentCharacter.Clear();
                            }
                            else
                            {
                                offCount++;
                            }
                        }
                        else
                        {
                            OnEventCaptureAreaTrigger(new EventArgsCaptureAreaTrigger { LightSourceState = EnumLightSourceState.Off });
                            // An on interval shorter than two on units is a dot, otherwise a dash:
                            // with a unit of 100 ms, 150 gives a dot and 250 a dash.
                            if (elapsedMilli < (onMorsePeriod * 2))
                            {
                                currentCharacter.Append(".");
                                onCount++;
                            }
                            else
                            {
                                currentCharacter.Append("-");
                            }
                        }
                    }

                    // Every state change advances the phase counter and flips the state, then
                    // restarts timing for the next interval.
                    ++onOffCount;
                    currentState = currentState == EnumLightSourceState.Off ? EnumLightSourceState.On : EnumLightSourceState.Off;

                    tracker.Restart();
                }
                frameCount++;
            }
        }

        protected virtual void OnEventCaptureAreaTrigger(EventArgsCaptureAreaTrigger e)
        {
            // The handler is copied to a local first so an unsubscribe between the null check and
            // the call can't cause a null call; handlers run synchronously inside DecodeFrame.
            var handler = EventCaptureAreaTrigger;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnEventNewLetterDecoded(char decodedLetter)
        {
            var handler = EventNewLetterDecoded;
            if (handler != null)
            {
                handler(this, new EventArgsDecodedLetter { DecodedLetter = decodedLetter });
            }
        }

        protected virtual void OnEventNewWordDecoded(char decodedLetter, string decodedWord)
        {
            var handler = EventNewWordDecoded;
            if (handler != null)
            {
                handler(this, new EventArgsDecodedWord { DecodedLetter = decodedLetter, DecodedWord = decodedWord });
            }
        }

        protected virtual void OnEventFirstFrameDecoded()
        {
            var handler = EventFirstFrameDecoded;
            if (handler != null)
            {
                handler(this, new EventArgsCaptureOnOffPeriod { OnMorsePeriod = onMorsePeriod, OffMorsePeriod = offMorsePeriod });
            }
        }

        protected virtual void OnEventCalibrationFrameCount(EventArgsCalibrationFrameCount e)
        {
            var handler = EventCalibrationFrameCount;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
