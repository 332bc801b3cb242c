namespace Rendario.XT.Instrument.gen
{
 using System.Runtime.InteropServices.ComTypes;
 using Rendario.XT.Common.gen;
 using Rendario.XT.Imaging.gen;
}
