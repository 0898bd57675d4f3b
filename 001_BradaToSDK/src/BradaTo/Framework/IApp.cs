/*
 * Declares an app contract for opening an about window and requesting exit.
 */
namespace BradaTo.Framework;

public interface IApp
{
    void StartAboutWindow();
    void RequestAppExit();
}
