using System;

namespace BradaTo.Controls
{
    // this delegate will be used by the grouped element that is to be edited in a VM
    public delegate void IChangedCallback(EventArgs arg);

    // The inteface is used by the delegate 
    public interface IChangedEventer
    {
        void Add(IChangedCallback function);

        void Remove(IChangedCallback function);
    }
}
