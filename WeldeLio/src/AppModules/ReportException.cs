/*
 * Exception type derived from ApplicationException, with only a parameterless constructor.
 */
using System;

namespace WeldeLio.AppModules {
    public class ReportException : ApplicationException {
        public ReportException(): base() {
        }
    }
}
