/*
 * Declares a callback that takes a single status text string.
 */
using System.Media;

namespace BradaTo.Framework;

public delegate void UpdateStatusText(string text);
