using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using Calculator;

namespace FrapAnalyser
{
    /// <summary>
    /// Main class which implements an evolution strategy to calc the optimum paramters for given input-points (time and intensity).
    /// Example for input-points: Coordinates of the FRAP-Graph.
    /// </summary>
    public class EvolutionStrategy
    {
        /// <summary>
        /// The input-points.
        /// Every parameter of the solution-candidates that are calculated during the ES will be tested with these points.
        /// A solution-candidate with perfect parameters would match the points exactly.
        /// </summary>
        public List<DataPoint> points;

        /// <summary>
        /// The maximum of the t axis.
        /// </summary>
        public double t0Max;

        public List<String> progressList { get; set; }

        //Start values
        public double sigma = 0.2;
        public int mu = 10;
        public Random randomGenerantor = new Random();
        public int maxIterations = 50;
        public int maxWithoutImprovement = 10;
        public int lambda = 10;
        //End start values

        public EvolutionStrategy(List<DataPoint> points)
        {
            // The list is kept by reference, so later changes to it affect every following
            // evaluation.
            this.points = points;

            // An empty list leaves t0Max at 0. Reading the last point assumes the points are
            // ordered by time.
            if (points.Count != 0)
            {
                t0Max = points[points.Count - 1].XValue;
            }
        }

        /// <summary>
        /// Starts the evolution strategy. This is going to take some time.
        /// </summary>
        /// <returns>The ES will calculate a best solution and return it in a SolutionCandidate-Instance</returns>
        public SolutionCandidate doOptimization()
        {
            // These values override the field defaults on every call, so changing the fields
            // beforehand has no effect on mu, lambda or the stopping limits.
            maxIterations = 500;
            mu = 10;
            lambda = 100;
            maxWithoutImprovement = 30;

            // A fresh list is created on each run.
            progressList = new List<String>();

            // With no points this default candidate, with all values 0, is what gets returned.
            SolutionCandidate result = new SolutionCandidate();

            //The entire generation. Will be sorted, so that parentGeneration[0] is the fittest
            List<SolutionCandidate> parentGeneration = new List<SolutionCandidate>();

            SolutionCandidate firstSolution = new SolutionCandidate(this.sigma);

            if (points.Count > 0)
            {
                //initialize ES
                firstSolution.plateau = points[points.Count - 1].YValues[ 0 ];
                firstSolution.kSlow = 0.3;
                firstSolution.kFast = 1;
                firstSolution.y0 = points[0].YValues[ 0 ];

                firstSolution.percentage = 0.5;
                firstSolution.evaluate(points);

                // The unmutated start is kept as one of the mu parents, so the first generation
                // can be no worse than the initial guess.
                parentGeneration.Add(firstSolution);

                //preparing our initial generation
                generateParentGeneration(mu, sigma, randomGenerantor, parentGeneration, firstSolution);

                //go through generations
                for (int i = 0, generations = 0; generations < maxIterations && i < maxWithoutImprovement; generations++)
                {
                    List<SolutionCandidate> actualGeneration = new List<SolutionCandidate>();
                    // Plus-selection: parents compete with their children, so the best quality
                    // never gets worse from one generation to the next.
                    actualGeneration.AddRange(parentGeneration);

                    int counter = 0;

                    // All lambda children of this generation are mutants of this single parent.
                    int parentIndex = randomGenerantor.Next(0, parentGeneration.Count - 1);

                    /*
                     * Produce lambda childs from to parents
                     */
                    for (int child = 0; child < lambda; child++)
                    {
                        /*
                         * create child
                         */
                        SolutionCandidate childCandidate = mutateWithAdaption(parentGeneration[parentIndex], sigma, randomGenerantor);

                        /*
                         * put child into generation
                         */
                        actualGeneration.Add(childCandidate);

                        // Lower quality means smaller error, so this counts children that scored
                        // better than their parent.
                        if (childCandidate.quality < parentGeneration[parentIndex].quality)
                        {
                            counter++;
                        }
                    }

                    /*
                     * sort childs
                     */
                    actualGeneration.Sort();

                    // Truncation selection keeps the mu lowest-error candidates. This needs mu <=
                    // mu + lambda, which holds because the parents were added to actualGeneration.
                    List<SolutionCandidate> newParentGeneration = new List<SolutionCandidate>();

                    /*
                     * select parent generation for next run
                     */
                    for (int i2 = 0; i2 < mu; i2++)
                    {
                        newParentGeneration.Add(actualGeneration[i2]);
                    }

                    /*
                     * check if there is any improvement
                     */
                    if (newParentGeneration[0].quality >= parentGeneration[parentIndex].quality)
                    {
                        i++;
                    }
                    else
                    {
                        i = 0;
                    }

                    // Step-size control: when fewer than a fifth of the children meet the
                    // condition, sigma shrinks by the factor 0.82, otherwise it grows by 1/0.82.
                    // Example: sigma 0.2 becomes 0.164 or about 0.244.
                    if (counter < lambda / 5.0) //it's curious that lamda/5 produces good results, but it does!
                    {
                        sigma = 0.82 * sigma;
                    }
                    else
                    {
                        sigma = 1.0 / 0.82 * sigma;
                    }

                    // Lower bound on the global step size, so mutations never collapse to zero.
                    if (sigma < 0.0001)
                    {
                        sigma = 0.00001;
                    }

                    parentGeneration = newParentGeneration;
                    // The best of the current parents, so stopping early still returns the best
                    // fit found so far.
                    result = parentGeneration[0];
                }


            }

            return result;
        }

        /// <summary>
        /// Mutates all sigmas for one candidate
        /// </summary>
        /// <param name="parent">Do mutate this solutionCandidate</param>
        /// <param name="sigma">Global sigma</param>
        /// <param name="random">Random-generator</param>
        private void mutateSigma(SolutionCandidate parent, double sigma, Random random)
        {
            parent.sigma_kFast = mutateParameter( parent.sigma_kFast, sigma, random );
            parent.sigma_kSlow = mutateParameter( parent.sigma_kSlow, sigma, random );
            parent.sigma_plateau = mutateParameter( parent.sigma_plateau, sigma, random );
            parent.sigma_percentage = mutateParameter( parent.sigma_percentage, sigma, random );
        }

        /// <summary>
        /// Mutates one parameter
        /// </summary>
        /// <param name="param">The parameter that will be mutated</param>
        /// <param name="sigma">The sigma for the mutation</param>
        /// <param name="random">The random-generator</param>
        /// <returns>The mutated parameter</returns>
        private double mutateParameter(double param, double sigma, Random random)
        {
            //calcs the new param with the help of a gaussian random number, either additive or multiplicative
            double x;
            // Picks additive or relative noise with equal chance. The additive step can cross
            // zero, while the relative one scales with the magnitude and keeps the sign whenever 1
            // + tmp > 0. Example: param 2, sigma 0.1 and a draw of 1 give 2.1 (additive) or 2.2
            // (relative).
            if ( random.NextDouble() < 0.5 )
            {
                x = Operations_Arithmetic.StandardGaussianRandomNumber( random ) * sigma;
                return param + x;
            }
            else
            {
                double tmp = Operations_Arithmetic.StandardGaussianRandomNumber( random ) * sigma;
                return  param * (1 + tmp);
            }
        }

        /// <summary>
        /// Fills parents up to mu candidates in total, the first solution plus mu - 1 mutants, and
        /// sorts them so index 0 is the fittest.
        /// </summary>
        private void generateParentGeneration(int mu, double sigma, Random seed, List<SolutionCandidate> parents, SolutionCandidate firstSolution)
        {
            for ( int i = 0; i < mu - 1; i++)
            {
                /*
                 * make mu - 1 mutants of the first solution
                 */
                SolutionCandidate candidate = mutateWithAdaption( firstSolution, sigma, seed );
                candidate.evaluate( points );
                parents.Add( candidate );
            }
            parents.Sort();
        }

        /// <summary>
        /// Creates a mutated candidate from the given one
        /// </summary>
        /// <param name="parent">The parent that will be mutated</param>
        /// <param name="sigma">The sigma for mutation</param>
        /// <param name="random">Random generator</param>
        /// <returns>The mutated candidate</returns>
        private SolutionCandidate mutateWithAdaption(SolutionCandidate parent, double sigma, Random random)
        {

            // The child starts with every step size equal to the global sigma, then each one is
            // perturbed on its own (self-adaptation).
            SolutionCandidate candidate = new SolutionCandidate(sigma);

            // The child's new step sizes are stored on the child only. The parameters below are
            // mutated with the parent's step sizes.
            mutateSigma( candidate, sigma, random );

            // Rates must be non-negative, so negative draws are rejected and redrawn. This loop
            // only ends once a draw is >= 0, which becomes unlikely if kFast is near 0 and its
            // sigma is small.
            double mutatedParam = mutateParameter( parent.kFast, parent.sigma_kFast, random );
            while ( mutatedParam < 0 )
            {
                mutatedParam = mutateParameter( parent.kFast, parent.sigma_kFast, random );
            }
            candidate.kFast = mutatedParam;

            mutatedParam = mutateParameter( parent.kSlow, parent.sigma_kSlow, random );
            while ( mutatedParam < 0 )
            {
                mutatedParam = mutateParameter( parent.kSlow, parent.sigma_kSlow, random );
            }
            candidate.kSlow = mutatedParam;

            // plateau and percentage are not constrained, so percentage may leave the 0..1 range.
            candidate.plateau = mutateParameter( parent.plateau, parent.sigma_plateau, random );
            candidate.percentage = mutateParameter( parent.percentage, parent.sigma_percentage, random );
            // y0 is the measured start value and is not mutated, so the child keeps the parent's.
            candidate.y0 = parent.y0;

            // Evaluated right away so the child can be compared and sorted.
            candidate.evaluate( points );

            return candidate;
        }
    }
}
