/*
 * Loads compositional ranges and solid-solution definitions from the database context, optionally
 * narrowed to one recipe. A definition belongs to a recipe when every mineral vertex it lists is
 * the mineral of one of that recipe's rule sets. A range is kept when its definition id is among
 * those definitions. A null recipe id returns every range but no definitions.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;

namespace Rendario.Applications.SelveLix.Report.Query.Common
{
	public class RecipeLoaderFactory
	{
		private readonly IXRayDbContext _context;

		public RecipeLoaderFactory(IXRayDbContext context)
		{
			_context = context;
		}

		public Dictionary<Guid, CompositionalRange> GetCompositionalRangesForRecipe(RecipeId id)
		{
			var compositionalRangesDictionary = new Dictionary<Guid, CompositionalRange>();

			// All ranges are loaded with their definition and its solid solution eagerly included,
			// then filtered in memory.
			var allranges = _context.CompositionalRanges
								.Include(cr => cr.SolidSolutionCompositionalRangeDefinition)
								.Include(cr => cr.SolidSolutionCompositionalRangeDefinition.SolidSolution)
								.ToList();

			if (id == null)
			{
				compositionalRangesDictionary = allranges.ToDictionary(cr => cr.Id, cr => cr);
			}
			else
			{
				var defs = GetSolidSolutionCompositionalRangeDefinition(id);

				foreach (var cr in allranges)
				{
					if (defs.ContainsKey(cr.SolidSolutionCompositionalRangeDefinitionId))
					{
						compositionalRangesDictionary.Add(cr.Id, cr);
					}
				}
			}

			return compositionalRangesDictionary;
		}

		public Dictionary<Guid, SolidSolutionCompositionalRangeDefinition> GetSolidSolutionCompositionalRangeDefinition(RecipeId id)
		{
			var solidSolutionCompositionalRangeDefinitionsDictionary = new Dictionary<Guid, SolidSolutionCompositionalRangeDefinition>();
			if (id == null)
			{
				return solidSolutionCompositionalRangeDefinitionsDictionary;
			}

			// The guids are materialised with ToList first, so the MineralId wrapping runs in
			// memory rather than inside the database query.
			var mineralVertexIdsInRecipe = new HashSet<MineralId>
				(
					_context
						.RuleSetsList
						.Include(rs => rs.Mineral)
						.Where(rs => rs.RecipeId == id.AsGuid)
						.Select(rs => rs.Mineral.Guid)
						.ToList()
						.Select(g => MineralIdAdapter.CreateMineralId(g))
				);

			var allDefinitions  = _context.SolidSolutionCompositionalRangeList.ToList();
			foreach (var solidSolutionCompositionalRangeDefinition in allDefinitions)
			{
				var allInRecipe = solidSolutionCompositionalRangeDefinition
					.MineralVertices
					.Select(g => MineralIdAdapter.CreateMineralId(g))
					.ToList()
					.All(mineralVertexIdsInRecipe.Contains);
				if (allInRecipe)
				{
					solidSolutionCompositionalRangeDefinitionsDictionary.Add(
						solidSolutionCompositionalRangeDefinition.Id, solidSolutionCompositionalRangeDefinition);
				}
			}

			return solidSolutionCompositionalRangeDefinitionsDictionary;
		}

		/// <summary>
		/// Wraps a raw Guid so it can be given to the MineralId constructor. The HashSet lookup
		/// then depends on MineralId equality.
		/// </summary>
		private class MineralIdAdapter : MineralId.IIdSource
		{
			public static MineralId CreateMineralId(Guid guid)
			{
				return new MineralId(new MineralIdAdapter {Guid = guid});
			}

			public Guid Guid { get; set; }
		}
	}
}
