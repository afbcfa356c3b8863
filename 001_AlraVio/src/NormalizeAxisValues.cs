/*
 * Turns an axis range and a minimum resolution into a rounded step and padded min and max values.
 * The constructor stores the range and precomputes the span, a target step measured in multiples
 * of the resolution, and constants derived from the resolution. CalculateNormals then picks the
 * step and snaps both ends to it. Each call fills and returns the same NormalizedAxisValues
 * instance held by the object, and uses the temp and normal fields as scratch.
 */
using System;

namespace AlraVio {
    public class NormalizeAxisValues {
        /// <summary>
        /// Represents the normalized output of the axis values
        /// Min, Max and Step
        /// </summary>
        public class NormalizedAxisValues {
            public double axisMinNormalized = 0;
            public double axisMaxNormalized = 0;
            public double axisStepNormalized = 0;
        }
        private double RESOLUTION;
        private double RESOLUTION_Y_MULTIPLY_5;
        private double trueResolution;
        private double maxNumberOfDivisions;

        private double axisSpan;
        private double axisMin;
        private double axisMax;
        private double axisStep;
        double temp;
        double normal;
        /// <summary>
        /// The constructor always replaces this initial 1000 with 1/resolution.
        /// </summary>
        double MS_MULTIPLIER = 1000;
        NormalizedAxisValues normalizedAxisValues = new NormalizedAxisValues();
        public NormalizeAxisValues(double axisMin, double axisMax,
            double resolution,//5.0 min resolution ex: 5.0s
            double maxNumberOfDivisions) {// 6.0

            this.axisMin = axisMin;
            this.axisMax = axisMax;
            this.axisSpan = (axisMax - axisMin);
            this.maxNumberOfDivisions = maxNumberOfDivisions;

            MS_MULTIPLIER = 1D / resolution;

            // The step is expressed in units of the resolution: span 60, 6 divisions and
            // resolution 5 give (60/6)*0.2 = 2.
            this.axisStep = (this.axisSpan/this.maxNumberOfDivisions) * MS_MULTIPLIER;

            // RESOLUTION is resolution times its reciprocal, which is 1 up to rounding. That makes
            // RESOLUTION_Y_MULTIPLY_5 about 5 and trueResolution about resolution.
            this.RESOLUTION = resolution * MS_MULTIPLIER;
            this.RESOLUTION_Y_MULTIPLY_5 = RESOLUTION * 5;
            this.trueResolution = RESOLUTION / MS_MULTIPLIER;
        }
         
        public NormalizedAxisValues CalculateNormals() {
            #region Calculate axisStepNormalized
            // Below 5 units, steps of 1 to 5 resolutions are tried, and the first that splits the
            // span into 1 to maxNumberOfDivisions parts is kept. For 0..60 with resolution 5, a
            // step of 5 gives 12 parts and 10 gives 6, so the step is 10. If none fits, the value
            // set before the loop stays.
            if (this.axisStep < 5D) {//Step < 5?
                #region Calc axisStepNormalized --> if between 1 and 6 ok, else fix
                double cm = 0;
                double float_numDiv = this.trueResolution;
                normalizedAxisValues.axisStepNormalized = this.trueResolution;
                for (int i = 0; i < 5; i++) {//Do until we have a few division step
                    cm = (this.axisSpan) / float_numDiv;
                    
                    if ((cm >= 1.0D) && (cm <= this.maxNumberOfDivisions)) {
                        normalizedAxisValues.axisStepNormalized = (float_numDiv);
                        break;
                    }
                    float_numDiv += this.trueResolution;
                }
                #endregion
            }
            else {// Step >= 5, divide by RESOLUTION_Y_MULTIPLY_5 to get a border value
                  // and multiply by RESOLUTION_Y_MULTIPLY_5
                temp = (axisStep / RESOLUTION_Y_MULTIPLY_5);
                // The unit step is rounded down to a multiple of 5 and converted back, so a unit
                // step of 10 with resolution 5 becomes 50.
                normal = Math.Truncate(temp) * RESOLUTION_Y_MULTIPLY_5;
                normalizedAxisValues.axisStepNormalized = normal / MS_MULTIPLIER;
            }
            #endregion

            #region  Calculate axisMinNormalized
            temp = axisMin / normalizedAxisValues.axisStepNormalized;
            // Truncate rounds toward zero, so a negative minimum moves up: -12 with step 10 gives
            // -10, and -20 after padding.
            normal = Math.Truncate(temp) * normalizedAxisValues.axisStepNormalized;
            // Both ends are padded by two resolutions, so the 0..60 example ends as -10..70.
            normalizedAxisValues.axisMinNormalized = normal - (2.0 * trueResolution);
            #endregion

            #region Calculate axisMaxNormalized
            temp = axisMax / normalizedAxisValues.axisStepNormalized;
            normal = Math.Truncate(temp) * normalizedAxisValues.axisStepNormalized;
            normalizedAxisValues.axisMaxNormalized = normal + (2.0 * trueResolution);
            #endregion
            return normalizedAxisValues;
        }
    }
}
