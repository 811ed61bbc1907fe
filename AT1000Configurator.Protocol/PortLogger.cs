/*
 * Keeps a rolling, time-stamped history of text received (marked <-) and sent (marked ->), capped
 * at Constants.HistoryRecords entries.
 */
using System;
using System.Collections.Generic;

namespace AT1000Configurator.Protocol
{
    internal class PortLogger
    {
        private List<string> _history;
        public PortLogger()
        {
            _history = new List<string>();
        }
        public void AddNewInputRecord(string input)
        {
            _history.Add(String.Format("{0} <- {1}", DateTime.Now, input));
            // Each add can exceed the cap by at most one, so removing the single oldest entry
            // restores the limit.
            if (_history.Count > Constants.HistoryRecords)
            {
                _history.RemoveAt(0);
            }
        }
        public void AddNewOutputRecord(string output)
        {
            _history.Add(String.Format("{0} -> {1}", DateTime.Now, output));
            if (_history.Count > Constants.HistoryRecords)
            {
                _history.RemoveAt(0);
            }
        }
        public string[] GetHistory()
        {
            // ToArray returns a copy, so callers cannot change the stored history through it.
            return _history.ToArray();
        }

    }
}
