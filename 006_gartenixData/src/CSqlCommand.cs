/*
 * Carries SQL text with named parameter values; CMsSqlConnection turns each entry into a SqlClient
 * parameter, sending null as SQL NULL.
 */
using System.Collections.Generic;

namespace gartenix.Data
{
    public  class CSqlCommand
    {
        public string Command = "";
        public Dictionary<string, object> Params = new Dictionary <string, object>();
        
        public CSqlCommand() { }

        public CSqlCommand(string pCommand) { Command = pCommand; }

        public CSqlCommand(string pCommand, string[] pParamNames, object[] pParamValues)
        {
            Command = pCommand;
            Params.Clear();
            if (pParamValues != null && pParamNames != null)
            {
                // Only as many pairs as the shorter array holds: 3 names and 2 values give 2
                // parameters.
                int maxparams = (pParamNames.Length > pParamValues.Length) ?
                    pParamValues.Length : pParamNames.Length;
                for (int i = 0; i < maxparams; i++)
                    Params.Add(pParamNames[i], pParamValues[i]);
            }
        }

        public CSqlCommand(string pCommand, params object[] pParams)
        {
            Command = pCommand;

            // Arguments alternate name, value; an odd trailing one is dropped, so pParams "@a", 1,
            // "@b" yields only @a = 1. A repeated name makes Add throw.
            int maxparams = pParams.Length % 2 == 0 ? pParams.Length : pParams.Length - 1;
            
            for (int i = 0; i < maxparams; i += 2)
                Params.Add(pParams[i].ToString(), pParams[i+1]);
        }




    }
}
