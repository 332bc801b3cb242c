/*
 * Defines two tags: a value kind (string, bool or numeric) and a parent kind with six item
 * categories.
 */
using System;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public enum TypeEnum
    {
        String,
        Bool,
        Numeric
    }
    public enum ParentTypeEnum
    {
        Mineral,
        Spectrum,
        MeasuredItem,
        Settings,
        FullMineral,
        PropertyDescriptor,
    }
}
