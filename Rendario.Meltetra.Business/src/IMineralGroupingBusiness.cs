/*
 * Reads and builds the Dana category hierarchy of classes, groups, minerals and varieties. It
 * checks for name clashes and creates coloured categories under a parent, and creating a variety
 * also takes a mineral.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Meltetra.Business.Enums;

namespace Rendario.Meltetra.Business
{
    public interface IMineralGroupingBusiness
    {
        List<Category> GetAllDanaClasses();
        List<Category> GetDisplayDanaVarieties();
        List<Category> GetDanaLevelOrderedByPosition(int orderLevel);

        Category CreateDanaCategory(string name, CategoryTypeEnum level, Category parentCategory, Color color);

        Category CreateDanaVariety(string name, CategoryTypeEnum varietyLevel, Category parentCategory, Color color,
            Mineral mineral);

        bool DanaVarietyNameAlreadyExists(string danaName);

        /// <summary>
        /// Unlike the variety name check above, this check also takes the parent category.
        /// </summary>
        bool DanaNameAlreadyExists(string danaName, Category parentCategory);

        Category GetOrCreateCategory(string categoryName, CategoryTypeEnum categoryType, Category parentCategory, Color color);
    }

}
