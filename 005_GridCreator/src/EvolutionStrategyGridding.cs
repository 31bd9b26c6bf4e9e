using System;
using System.Collections.Generic;
using System.Xml;

namespace GridCreator
{
	public class EvolutionStrategyGridding
	{
		public delegate void MyDelegate(double message);
		public event MyDelegate MyGriddingEvent;

		public int evaluatedIterations { get; set; }

		public List<string> progressList { get; set; }

		public int minimumGridWidth { get; set; }

		public int maximumGridWidth { get; set; }

		public EvolutionStrategyGridding()
		{
			progressList = new List<string>();
		}

		/*
		/// <summary>
		/// Mirrors a grid-width that lies outside the valid range at the violated boundary, so that it lies within the valid range again.
		/// </summary>
		/// <param name="minimumGridWidth">The minimum valid grid-width</param>
		/// <param name="maximumGridWidth">The maximum valid grid-width</param>
		/// <param name="g">The grid to check</param>
		*/
		private static void calculateNewGridwidth(int minimumGridWidth, int maximumGridWidth, SolutionCandidate g)
		{
			if (g.gridWidth < minimumGridWidth)
			{
				// Reflects at the boundary: with minimum 10 and a width of 7 the result is 7 + 3 *
				// 2 = 13.
				g.gridWidth = g.gridWidth + (minimumGridWidth - g.gridWidth) * 2;

				// A reflection wider than the whole range can overshoot the other bound, so it is
				// folded back once more.
				if (g.gridWidth > maximumGridWidth) // always be sure that the new gridWidth isn't too large
				{
					g.gridWidth -= (g.gridWidth - maximumGridWidth) * 2;
				}

			}

			if (g.gridWidth > maximumGridWidth)
			{
				g.gridWidth -= (g.gridWidth - maximumGridWidth) * 2;

				if (g.gridWidth < minimumGridWidth) // always be sure that the new gridWidth isn't too small
				{
					g.gridWidth = g.gridWidth + (minimumGridWidth - g.gridWidth) * 2;
				}
			}
		}

		/*
		/// <summary>
		/// Checks, if the children(mutations of a grid) perform better(higher grid quality) than the parent grid.
		/// </summary>
		/// <param name="children">A list of children</param>
		/// <param name="oldBestGrid">Parent grid</param>
		/// <returns>true, if at least one child grid is better than its parent</returns>
		*/
		private bool checkImprovement(List<SolutionCandidate> children, SolutionCandidate oldBestGrid)
		{
			for (var i = 0; i < children.Count; i++)
			{
				if (children[i].quality > oldBestGrid.quality)
				{
					return true;
				}
			}

			return false;
		}

		/*
		/// <summary>
		/// Spies on the children(mutations of a grid) and counts how many performed better than the parent grid.
		/// </summary>
		/// <returns>Number of better children</returns>
		*/
		private int countBetterChildrenQuality(List<SolutionCandidate> children, SolutionCandidate oldBestGrid)
		{
			int valueOfBEtterChildren = 0;
			for (var i = 0; i < children.Count; i++)
			{
				if (children[i].quality > oldBestGrid.quality)
				{
					valueOfBEtterChildren++;
				}
			}

			return valueOfBEtterChildren;
		}

		/*
		/// <summary>
		/// identifies the optimal grid for an image 
		/// </summary>
		/// <param name="firstGuess">the initial grid parameters</param>
		/// <param name="originalImage">the image</param>
		/// <param name="maxIterations">maximum number of iterations</param>
		/// <param name="maxIterationsWithoutImprovement">maximum number of iterations without improvement</param>
		/// <param name="lambda">number of children</param>
		/// <param name="mu">number of best children wich become the new parent gen</param>
		/// <param name="plusStrategy">plus or comma strategy</param>
		/// <param name="sigma">the sigma value for the adaptation of the strategy parameters</param>
		/// <param name="gridWidthTolerance">tolerable displacement of the grid</param>
		/// <param name="random">random number generator</param>
		/// <param name="minimumGridWidth">minimum grid width</param>
		/// <param name="maximumGridWidth">maximum grid width</param>
		*/
		public LineGrid doOptimization(LineGrid firstGuess, List<float[]> originalImage, int maxIterations, int maxIterationsWithoutImprovement, int lambda, int mu, bool plusStrategy, double sigma, double gridWidthTolerance, Random random, bool showResults, ref Calculator.CancellationObject cancellationObject, int minimumGridWidth, int maximumGridWidth)
		{
			progressList.Clear();
			this.minimumGridWidth = minimumGridWidth;
			this.maximumGridWidth = maximumGridWidth;

			var bettingQuality = new List<double>();

			var bestGridYet = new SolutionCandidate(sigma);

			// Holds the parents of the next generation, best first after each sort.
			var newFirstGeneration = new List<SolutionCandidate>(); // contains the first guess and mu-1 mutations of the first guess
			var parenGrid = new SolutionCandidate(firstGuess, sigma);

			parenGrid.evaluate(originalImage, gridWidthTolerance);
			newFirstGeneration.Add(parenGrid);

			// Each generation adds this share of 100; if the loop ends early, the final event
			// below still reports 100.
			var progressStep = 100 / (double)maxIterations;
			var progress = 0.0; // is needed in the optimization loop

			this.generateParentGeneration(originalImage, mu, sigma, gridWidthTolerance, random, minimumGridWidth, maximumGridWidth, newFirstGeneration, parenGrid); // do the first mutations

			var countIterations = 0;
			bestGridYet = parenGrid;

			/* main loop */
			for (var genIt = 0; (genIt < maxIterations) && (countIterations < maxIterationsWithoutImprovement) && !cancellationObject.cancelled; genIt++)
			{
				var allCandidates = new List<SolutionCandidate>();
				// Parents compete with their children here on every pass, so the best quality
				// never drops between generations whatever plusStrategy says.
				allCandidates.AddRange(newFirstGeneration);

				var amountBetterChildren = 0;
				/* create children and evaluate them */
				for (var l = 0; l < lambda; l++)
				{
					// Random.Next excludes the upper bound, so the last parent in
					// newFirstGeneration is never picked; with a single parent the call is Next(0,
					// 0), which returns 0.
					var randomIndex = random.Next(0, newFirstGeneration.Count - 1);

					var candidate = this.mutateWithAdaption(newFirstGeneration[randomIndex], sigma, random, originalImage, gridWidthTolerance); // mutate a solution candidate

					calculateNewGridwidth(minimumGridWidth, maximumGridWidth, candidate);
					allCandidates.Add(candidate);

					if (candidate.quality > bestGridYet.quality)
					{
						amountBetterChildren++;
					}
				}
				// Grid.CompareTo puts higher quality first for LineGrid operands, so after sorting
				// index 0 holds the best candidate and the first mu entries are the fittest.
				allCandidates.Sort();

				/* selection */
				var evaluatedGen = new List<SolutionCandidate>();
				for (var i = 0; i < mu; i++)
				{
					evaluatedGen.Add(allCandidates[i]);
				}

				/* adapt sigma*/
				if (evaluatedGen[0].quality <= bestGridYet.quality)
				{
					countIterations++;
				}
				else
				{
					countIterations = 0;
				}

				// One-fifth success rule: with lambda = 10 the threshold is 2.0, so fewer than two
				// children beating the best grid shrinks sigma by 0.82, otherwise it grows by
				// 1/0.82 = 1.2195...
				if (amountBetterChildren < (lambda / 5.0))
				{
					sigma = 0.82 * sigma;
				}
				else
				{
					sigma = 1.2195121951219512 * sigma;
				}

				if (sigma < 0.0001)
				{
					sigma = 0.00001; // this is a lower boundary in case of a stagnation at this sigma
				}

				/* offer evaluated generation of children as the new first generation */
				newFirstGeneration = evaluatedGen;

				/* the champion of the generation.*/
				bestGridYet = newFirstGeneration[0];

				/* ProgressChecker */
				bettingQuality.Add(bestGridYet.quality);
				progressList.Add((genIt + 1).ToString() + "\t\t" + Math.Round(bestGridYet.quality, 7).ToString());
				progress += progressStep;
				// Reports progress only when a handler is subscribed.
				var griddingHandler = MyGriddingEvent;
				if (griddingHandler != null) griddingHandler(progress);
				this.evaluatedIterations = genIt;
			}

			// Re-evaluates the champion so its quality matches the final parameters before it is
			// returned.
			bestGridYet.evaluate(originalImage, gridWidthTolerance);
			// end main loop
			var finalHandler = MyGriddingEvent;
			if (finalHandler != null) finalHandler(100);

			// A champion with both offsets at zero is treated as no result, and null is returned
			// instead.
			if (bestGridYet.offsetHorizontal == 0 && bestGridYet.offsetVertical1 == 0)
			{
				return null;
			}

			return bestGridYet;
		}

		/*
		/// <summary>
		/// Creates the first generation of children by mutating the first SolutionCandidate/Grid randomly.
		/// </summary>
		*/
		private void generateParentGeneration(List<float[]> originalImage, int mu, double sigma, double gridWidthTolerance, Random random, int minimumGridWidth, int maximumGridWidth, List<SolutionCandidate> parents, SolutionCandidate firstSolution)
		{
			// Together with the evaluated first guess this gives mu parents.
			for (var i = 0; i < (mu - 1); i++)
			{
				var mutated = this.mutateWithAdaption(firstSolution, sigma, random, originalImage, gridWidthTolerance);
				calculateNewGridwidth(minimumGridWidth, maximumGridWidth, mutated);
				mutated.evaluate(originalImage, gridWidthTolerance);
				parents.Add(mutated);
			}

			parents.Sort();
		}

		private void mutateSigma(SolutionCandidate parent, double sigma, Random random)
		{
			parent.sigma_deflection = this.mutateParameter(parent.sigma_deflection, sigma, random);
			parent.sigma_gridWidth = this.mutateParameter(parent.sigma_gridWidth, sigma, random);
			parent.sigma_offsetHorizontal = this.mutateParameter(parent.sigma_offsetHorizontal, sigma, random);
			parent.sigma_offsetVertical1 = this.mutateParameter(parent.sigma_offsetVertical1, sigma, random);
		}

		private double mutateParameter(double param, double sigma, Random random)
		{
			double delta;
			// Half of the draws add Gaussian noise scaled by sigma, the other half scale the value
			// by (1 + noise * sigma), so values near zero mostly move additively.
			if (random.NextDouble() < 0.5)
			{
				delta = Calculator.Operations_Arithmetic.StandardGaussianRandomNumber(random) * sigma;
				return param + delta;
			}
			var temp = Calculator.Operations_Arithmetic.StandardGaussianRandomNumber(random) * sigma;
			delta = (1.0 + temp);
			return param * delta;
		}

		/*
		/// <summary>
		/// Creates child candidates (by mutation) out of a parent candidate by varying its parameters
		/// </summary>
		*/
		private SolutionCandidate mutateWithAdaption(SolutionCandidate parent, double sigma, Random random, List<float[]> originalImage, double gridWidthTolerance)
		{
			// The child starts from the global sigma and its step sizes are mutated before they
			// are stored, while the parent's step sizes drive this mutation.
			var child = new SolutionCandidate(sigma);
			mutateSigma(child, sigma, random);

			child.gridWidth = this.mutateParameter(parent.gridWidth, parent.sigma_gridWidth, random);
			// Mirrors the width back into [minimumGridWidth, maximumGridWidth]; a width far outside
			// the range (e.g. a first guess wider than the maximum) needs several mirrorings.
			while (child.gridWidth > maximumGridWidth || child.gridWidth < minimumGridWidth)
			{
				calculateNewGridwidth(minimumGridWidth, maximumGridWidth, child);
			}

			child.offsetHorizontal = this.mutateParameter(parent.offsetHorizontal, parent.sigma_offsetHorizontal, random);
			// The horizontal offset is bounded by the number of image rows in the list and the
			// vertical offset by the length of the first row.
			while (child.offsetHorizontal > originalImage.Count || child.offsetHorizontal < 0)
			{
				child.offsetHorizontal = this.mutateParameter(parent.offsetHorizontal, parent.sigma_offsetHorizontal, random);
			}

			child.offsetVertical1 = this.mutateParameter(parent.offsetVertical1, parent.sigma_offsetVertical1, random);
			while (child.offsetVertical1 > originalImage[0].Length || child.offsetVertical1 < 0)
			{
				child.offsetVertical1 = this.mutateParameter(parent.offsetVertical1, parent.sigma_offsetVertical1, random);
			}

			child.deflection = this.mutateParameter(parent.deflection, parent.sigma_deflection, random);
			child.evaluate(originalImage, gridWidthTolerance);

			return child;
		}

		public void doSerialization(XmlWriter writer)
		{
			writer.WriteStartElement("evaluatedIterations");
			writer.WriteString(evaluatedIterations.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteEndElement();

			writer.WriteStartElement("ProgressList");
			writer.WriteString(DataConverter_Class.DataConverter.ListToString(progressList));
			writer.WriteEndElement();
		}
	}
}
