/*
 * Progress window sample data: a fixed title and a sample progress stack, both read-only.
 */
using System;

namespace BradaTo.Controls
{
    /// Mock for the ProgressWindow designer view
    public class ProgressWindowMock : ProgressWindowIVM
    {
        public string WindowTitle { get; } = "Progress";
        public ProgressStackIVM ProgressStack { get; } = new ProgressStackMock();

        public ProgressWindowMock()
        {
        }
    }
}
