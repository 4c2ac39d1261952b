/*
 * Rewrites the editor's script text into a separate copy. Precompile copies the text into
 * Precompiled_Code and runs two passes over that copy, each replacing the string. The first finds
 * calls to library functions that have parameters, fills missing optional arguments with their
 * defaults and turns arguments of class-accepting parameters into class and expression pairs. The
 * second turns "field IN (a,b)" into equalities joined by OR. Because the passes run in that
 * order, IN lists inside function arguments are rewritten after the arguments themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;


namespace Calrevo.Controls
{
    class VSScriptPrecompiler
    {
        /// <summary>
        /// Source of both the script text and the function library; both are read again at each
        /// Precompile call.
        /// </summary>
        private VSScriptEditor _SE;
        /// <summary>
        /// Result of the last Precompile; every pass reads and replaces this string.
        /// </summary>
        private String _Precompiled_Code;

        #region Constructeur

        public VSScriptPrecompiler(VSScriptEditor p_editor)
        {
            _SE = p_editor;
        }
        #endregion

        #region accesseurs

        public String Precompiled_Code
        {
            get { return _Precompiled_Code; }
            set { _Precompiled_Code = value; }
        }

        #endregion

        public void Precompile()
        {
            _Precompiled_Code = _SE.Text;
            f_Precompile_Functions();
            f_Precompile_IN();

        }

        private void f_Precompile_Functions()
        {
            int w_idx;

            // Only functions with at least one parameter are looked at. Each case-insensitive
            // occurrence of the name is handled, and the search resumes one character after it in
            // the already rewritten text.
            foreach (VSScriptFunction w_item in _SE.Library.Functions.Where(a => a.Params.Count > 0))
            {
                w_idx = _Precompiled_Code.IndexOf(w_item.Name, StringComparison.InvariantCultureIgnoreCase);
                while (w_idx > -1)
                {
                    f_Precompile_Function(w_item, w_idx);
                    w_idx = _Precompiled_Code.IndexOf(w_item.Name, w_idx + 1, StringComparison.InvariantCultureIgnoreCase);
                }
            }
        }

        private void f_Precompile_Function(VSScriptFunction p_function, int p_idx_function)
        {
            int w_idx_Debut_Param = -1;
            int w_idx_Fin_Param = -1;
            int w_nb_par = 0;
            bool w_blnOk = true;

            // The first '(' after the name is taken, then the matching ')' is found by counting
            // nested parentheses: in "F(a,(b))" the inner pair raises and lowers the count, and
            // the last ')' closes the call. Without a '(' or a closing ')', the occurrence is left
            // as it is.
            w_idx_Debut_Param = _Precompiled_Code.IndexOf('(', p_idx_function);
            if (w_idx_Debut_Param == -1)
            {
                return;
            }

            for (int i = w_idx_Debut_Param + 1; i < _Precompiled_Code.Length; i++)
            {
                if (_Precompiled_Code[i] == '(')
                {
                    w_nb_par++;
                }
                else if (_Precompiled_Code[i] == ')')
                {
                    if (w_nb_par > 0)
                    {
                        w_nb_par--;
                    }
                    else
                    {
                        w_idx_Fin_Param = i;
                        break;
                    }
                }
            }

            if (w_idx_Fin_Param == -1)
            {
                return;
            }

            // Only spaces may separate the name from '(': "F (x)" is rewritten, while "Fx(y)" is
            // not, since the '(' found there belongs to something else.
            for (int i = p_idx_function + p_function.Name.Length; i < w_idx_Debut_Param; i++)
            {
                if (_Precompiled_Code.Substring(i, 1) != " ")
                {
                    w_blnOk = false;
                }
            }

            if (w_blnOk)
            {
                f_Precompile_Function_Arguments(p_function, w_idx_Debut_Param, w_idx_Fin_Param);
            }
        }

        private void f_Precompile_Function_Arguments(VSScriptFunction p_function, int p_debut, int p_fin)
        {
            String w_strArguments;
            List<string> w_list;
            int i = 0;

            // Empty parentheses give zero arguments rather than one empty argument; otherwise each
            // comma-separated argument is trimmed.
            if (p_fin == p_debut + 1)
            {
                w_strArguments = String.Empty;
                w_list = new List<string>();
            }
            else
            {
                w_strArguments = _Precompiled_Code.Substring(p_debut + 1, p_fin - p_debut - 1);
                w_list = w_strArguments.Split(',').ToList<string>();

                for (int j = 0; j < w_list.Count; j++)
                {
                    w_list[j] = w_list[j].Trim();
                }
            }

            // When fewer arguments than parameters are given, the missing trailing ones are filled
            // from their defaults in IdParam order, and the first missing required one leaves the
            // call unchanged. Example: parameters a and b, b optional with default 0, turn "F(x)"
            // into "F(x,0)". Arguments beyond the parameter count are kept.
            if (w_list.Count < p_function.Params.Count)
            {
                int l_cptr_param = w_list.Count;
                foreach (var kvp in p_function.Params)
                {
                    i++;
                    if (i > l_cptr_param)
                    {
                        if (kvp.Value.Optional)
                        {
                            w_list.Add(kvp.Value.DefaultValue);
                        }
                        else
                        {
                            return;
                        }
                    }
                }
            }

            i = 0;
            // Arguments are matched to parameters by position; each one whose parameter accepts
            // classes is replaced by its class expansion.
            foreach (var kvp in p_function.Params)
            {
                i++;
                if (kvp.Value.Classes.Count > 0)
                {
                    w_list[i - 1] = f_Precompile_Function_Classes(kvp.Value, w_list[i - 1]);
                }
            }

            w_strArguments = String.Join(",", w_list);
            // The arguments are joined by commas without spaces, and everything from the closing
            // ')' onwards is kept; the text length may therefore change.
            _Precompiled_Code = _Precompiled_Code.Substring(0, p_debut + 1) + w_strArguments + _Precompiled_Code.Substring(p_fin);
        }

        /// <summary>
        /// Builds a "class,class.field" pair for every accepted class in ParamOrder. The field is
        /// the part after the first dot when the argument starts with one of those classes
        /// (case-insensitively), or else the whole argument. Example: with classes Client and
        /// Article, both "Client.Nom" and "Nom" give "Client,Client.Nom,Article,Article.Nom", and
        /// an empty argument gives "Client,Client,Article,Article". It is only called for
        /// parameters with at least one class, so there is always a leading comma to cut.
        /// </summary>
        private string f_Precompile_Function_Classes(VSScriptParam p_Param, string p_str_Arg)
        {
            bool found_Class = false;
            string w_str_Field = String.Empty;
            string w_str_Class = String.Empty;
            string w_str_Expression = String.Empty;
            string w_str_Args = String.Empty;

            List<String> w_list_Arg;
            int i;

            if (p_str_Arg.Length > 0)
            {
                w_list_Arg = p_str_Arg.Split('.').ToList();

                foreach (KeyValuePair<int, String> kvp in p_Param.Classes)
                {
                    if (String.Compare(kvp.Value, w_list_Arg[0], true) == 0)
                    {
                        found_Class = true;
                        break;
                    }
                }

                if (found_Class)
                {
                    i = p_str_Arg.IndexOf(".");
                    if (i == -1)
                    {
                        w_str_Field = String.Empty;
                    }
                    else
                    {
                        w_str_Field = p_str_Arg.Substring(i);
                    }
                }
                else
                {
                    if (p_str_Arg.StartsWith("."))
                    {
                        w_str_Field = p_str_Arg;
                    }
                    else
                    {
                        w_str_Field = "." + p_str_Arg;
                    }
                }
            }
            
            foreach (KeyValuePair<int, String> kvp in p_Param.Classes)
            {
                w_str_Expression = kvp.Value + w_str_Field;
                i = w_str_Expression.LastIndexOf(".");
                if (i == -1)
                {
                    w_str_Class = w_str_Expression;
                }
                else
                {
                    w_str_Class = kvp.Value;
                }

                w_str_Args = w_str_Args + "," + w_str_Class + "," + w_str_Expression;
            }

            return w_str_Args.Substring(1);
        }

        private void f_Precompile_IN()
        {
            // Matches whitespace, a field made of word characters, dots and parentheses, more
            // whitespace, IN, and a parenthesised list; the list runs to the last ')' on that
            // line. The leading whitespace is required, so an IN at the very start of the text is
            // not matched.
            String w_strPattern1 = @"\s+([\w\.\(\)_]+)\s+IN\s*\((.+)\)";

            _Precompiled_Code = Regex.Replace(_Precompiled_Code, w_strPattern1, delegate(Match w_match)
            {
                if (w_match.Groups.Count < 3)
                {
                    return w_match.ToString();
                }
                else
                {
                    String w_strField = w_match.Groups[1].ToString().Trim();
                    // Values are split on commas and not trimmed. Example: " x IN (1,2,3)" becomes
                    // " (x=1 OR x=2 OR x=3) ", and IN is matched case-insensitively.
                    String[] w_strargs = w_match.Groups[2].ToString().Split(',');
                    String w_strValue = " (" + w_strField + "=" + w_strargs[0];
                    for (int i = 1; i < w_strargs.Length; i++)
                    {
                        w_strValue = w_strValue + " OR " + w_strField + "=" + w_strargs[i];
                    }
                    w_strValue += ") ";
                    return w_strValue;
                }
            }, RegexOptions.IgnoreCase);
        }
    }

}
