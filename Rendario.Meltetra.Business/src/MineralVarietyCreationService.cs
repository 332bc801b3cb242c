/*
 * Builds a new Mineral from a variety description, or returns null when the variety name is
 * already taken. The steps run in a fixed order: the classification chain is built first, then the
 * density and hardness properties, then the element components, and last a single-member solid
 * solution. The solid solution reads the mineral's Name and DanaGroupCategory, so it comes after
 * the category step that hands the mineral over. The injected grouping, solid solution, palette
 * and property descriptor services do the work, and this class only attaches their results to the
 * mineral.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Meltetra.Business.Enums;
using Rendario.Meltetra.Business.Interfaces;
using Welteren.Csv;
using Welteren.Utils.Common;
using QSUtils = Welteren.Utils.Common.QSUtils;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace Rendario.Meltetra.Business
{
    public class MineralVarietyCreationService : IMineralVarietyCreationService
    {
        private readonly IMineralGroupingBusiness _mineralGroupingBusiness;
        private readonly ISolidSolutionBusiness _solidSolutionBusiness;
        private readonly ICategoryPaletteBusiness _categoryPaletteBusiness;

        private readonly IPropertyDescriptorService _propertyDescriptorService;

        public MineralVarietyCreationService(
            IMineralGroupingBusiness mineralGroupingBusiness,
            ISolidSolutionBusiness solidSolutionBusiness,
            ICategoryPaletteBusiness categoryPaletteBusiness,
            IPropertyDescriptorService propertyDescriptorService)
        {
            _mineralGroupingBusiness = mineralGroupingBusiness;
            _solidSolutionBusiness = solidSolutionBusiness;
            _categoryPaletteBusiness = categoryPaletteBusiness;
            _propertyDescriptorService = propertyDescriptorService;
        }

        public Mineral CreateMineralVariety(MineralVarietyDto varietyDto)
        {
            // A duplicate variety name is reported by a null result, not an exception, so callers
            // must check for null.
            if (_mineralGroupingBusiness.DanaVarietyNameAlreadyExists(varietyDto.VarietyName))
            {
                return null;
            }

            var mineral = new Mineral();

            CreateCategoriesForMineral(
                mineral,
                varietyDto.ClassName,
                varietyDto.GroupName,
                varietyDto.MineralName,
                varietyDto.VarietyName,
                varietyDto.Color);

            CreatePropertiesForMineral(mineral, varietyDto.HardnessProperty, varietyDto.DensityProperty);

            CreateComponentsForMineral(mineral, varietyDto.Chemistry);

            CreateSolidSolutionForMineral(mineral);

            mineral.TraceMineral = varietyDto.IsTraceMineral;

            return mineral;
        }

        /// <summary>
        /// Each level is looked up or created with the level above as its parent. For names A, B, C
        /// and D the chain is class A, group B under A, mineral C under B, and variety D under C.
        /// Every level gets the same colour, and only the variety is tied to the mineral.
        /// </summary>
        private void CreateCategoriesForMineral(Mineral mineral, string classCategoryName, string groupCategoryName, string mineralCategoryName, string varietyCategoryName, Color color)
        {
            var classCategory = _mineralGroupingBusiness.GetOrCreateCategory(classCategoryName, CategoryTypeEnum.Class, null, color);
            var groupCategory = _mineralGroupingBusiness.GetOrCreateCategory(groupCategoryName, CategoryTypeEnum.Group, classCategory, color);
            var mineralCategory = _mineralGroupingBusiness.GetOrCreateCategory(mineralCategoryName, CategoryTypeEnum.Mineral, groupCategory, color);
            _mineralGroupingBusiness.CreateDanaVariety(varietyCategoryName, CategoryTypeEnum.Variety, mineralCategory, color, mineral);
        }

        private void CreateSolidSolutionForMineral(Mineral mineral)
        {
            // The solid solution is named after the mineral and filed under its group category;
            // with Series set to false, its only end member is the mineral itself.
            var solidSolution = _solidSolutionBusiness.CreateSolidSolution(mineral.Name, mineral.DanaGroupCategory);
            solidSolution.Series = false;
            solidSolution.ListEndMembers.Add(mineral);
            // This private overload always uses the default category palette; the public overload
            // below lets the caller choose the palette.
            var palette = _categoryPaletteBusiness.GetDefault();
            _solidSolutionBusiness.CreateSolidSolution(solidSolution, palette);
        }

        public void CreateSolidSolutionForMineral(Mineral mineral, Palette palette)
        {
            var solidSolution = _solidSolutionBusiness.CreateSolidSolution(mineral.Name, mineral.DanaGroupCategory);
            solidSolution.Series = false;
            solidSolution.ListEndMembers.Add(mineral);
            _solidSolutionBusiness.CreateSolidSolution(solidSolution, palette);
        }

        /// <summary>
        /// Density is always added, and it is added first; hardness is added only when a Hardness
        /// descriptor exists.
        /// </summary>
        private void CreatePropertiesForMineral(Mineral mineral, double hardness = 1, double density = 1)
        {
            mineral.ListProperties.Add(CreateDensityProperty(density));
            var hardnesssProperty = CreateHardnessProperty(hardness);
            if (hardnesssProperty != null)
            {
                mineral.ListProperties.Add(hardnesssProperty);
            }
        }

        private MineralProperty CreateHardnessProperty(double value = 1)
        {
            //  Get the property descriptor object for 'Hardness'
            var propDescriptor = _propertyDescriptorService.GetWithNameOrNull("Hardness");
            // A missing Hardness descriptor leaves the property out instead of stopping creation.
            if (propDescriptor is null)
            {
                return null;
            }

            return new MineralProperty(propDescriptor)
            {
                Value = value
            };
        }

        /// <summary>
        /// Unlike hardness, no null check is made on the Density descriptor.
        /// </summary>
        private MineralProperty CreateDensityProperty(double value = 1)
        {
            //  Get the property descriptor object for 'Density'
            var propDescriptor = _propertyDescriptorService.GetWithNameOrThrow("Density");

            return new MineralProperty(propDescriptor)
            {
                Value = value
            };
        }

        private void CreateComponentsForMineral(Mineral mineral, List<(int AtomicNumber, float ElementFraction)> chemistry)
        {
            // A null chemistry list leaves the mineral with no components; otherwise entries are
            // added in list order.
            if (chemistry != null)
            {
                foreach (var component in chemistry)
                {
                    var mineralComponent = CreateMineralComponent(component.AtomicNumber, component.ElementFraction);
                    mineral.ListComponents.Add(mineralComponent);
                }
            }
        }

        private MineralComponent CreateMineralComponent(int atomicNumber, float elementFraction)
        {
            var symbol = QSUtils.QSPeriodicTable.ElementSymbol(atomicNumber);
            // An empty symbol from the periodic table lookup is treated as an unknown atomic
            // number and stops creation with an exception.
            if (symbol == string.Empty)
            {
                throw new ArgumentException($"Invalid atomic number: {atomicNumber}");
            }

            // The fraction is scaled by 100 into Percentage, so 0.25 becomes 25.
            return new MineralComponent()
            {
                ElementSymbol = symbol,
                Percentage = elementFraction * 100
            };
        }
    }
}
