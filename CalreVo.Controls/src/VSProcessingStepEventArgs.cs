/*
 * Event data for one processing step: a percentage and a text that are fixed at construction, plus
 * a Cancel flag that starts false and that a handler may set.
 */
using System;

namespace CalreVo.Controls
{
    public class VSProcessingStepEventArgs : EventArgs
    {
        private String _StepText;
        private Int32 _StepPourcent;
        private Boolean _Cancel;

        public VSProcessingStepEventArgs(Int32 StepPourcent, String StepText)
        {
            this._StepPourcent = StepPourcent;
            this._StepText = StepText;
            this._Cancel = false;
        }

        public String StepText
        {
            get
            {
                return this._StepText;
            }
        }

        public int StepPourcent
        {
            get
            {
                return this._StepPourcent;
            }
        }

        public Boolean Cancel
        {
            get
            {
                return this._Cancel;
            }
            set
            {
                this._Cancel = value;
            }
        }
    }
}
