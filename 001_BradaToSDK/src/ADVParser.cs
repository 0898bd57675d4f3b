/*
 * Declares a callback type that takes one handler-arguments object per call.
 */
namespace BradaTo.SDK;

public delegate void ADVParser_HandleObjectCallbackCallback(ADVParser_HandleObjectCallbackHandlerArgs arg);
