/*
 * Carries one string code as event data; the parameterless constructor starts it as an empty
 * string, and Code reads or replaces it freely.
 */
using System;

namespace CalreVo.Controls
{

    public class CodeEventArg : EventArgs
    {
        private string _strCode;

        public CodeEventArg()
        {
            _strCode = string.Empty;
        }

        public CodeEventArg(string p_strCode)
        {
            _strCode = p_strCode;
        }

        public string Code
        {
            get
            {
                return _strCode;
            }
            set
            {
                _strCode = value;
            }
        }
    }
}
