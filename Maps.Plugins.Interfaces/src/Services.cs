using System;
using System.Windows.Input;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// A command of the host's view models whose CanExecute can be asked again.
    /// </summary>
    public interface IMapsCommand : ICommand
    {
        void RaiseCanExecuteChanged();
    }

    /// <summary>
    /// A chemical element, numbered by its atomic number.
    /// </summary>
    public enum Element
    {
        H = 1, He, Li, Be, B, C, N, O, F, Ne, Na, Mg, Al, Si, P, S, Cl, Ar, K, Ca, Sc, Ti, V, Cr, Mn, Fe, Co, Ni, Cu, Zn,
        Ga, Ge, As, Se, Br, Kr, Rb, Sr, Y, Zr, Nb, Mo, Tc, Ru, Rh, Pd, Ag, Cd, In, Sn, Sb, Te, I, Xe, Cs, Ba, La, Ce, Pr, Nd,
        Pm, Sm, Eu, Gd, Tb, Dy, Ho, Er, Tm, Yb, Lu, Hf, Ta, W, Re, Os, Ir, Pt, Au, Hg, Tl, Pb, Bi, Po, At, Rn, Fr, Ra, Ac, Th,
        Pa, U, Np, Pu, Am, Cm, Bk, Cf, Es, Fm, Md, No, Lr, Rf, Db, Sg, Bh, Hs, Mt, Ds, Rg, Cn, Nh, Fl, Mc, Lv, Ts, Og
    }
}

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// An arrangement of the host's panels.
    /// </summary>
    public interface ILayout
    {
        string Name { get; }
    }
}

namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ErrorDialog
{
    /// <summary>
    /// A window showing an exception to developers.
    /// </summary>
    public interface IExceptionDialogViewModel : IWindowViewModelBase
    {
        Exception Exception { get; }
    }

    /// <summary>
    /// The content of an error message for end users.
    /// </summary>
    public interface IErrorDialogViewModel : IViewModel
    {
        string Message { get; }
    }
}
