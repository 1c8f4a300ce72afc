using System.Linq;

namespace FastShadowReceiver
{
    /// <summary>
    /// Transform predictor.
    /// </summary>
    public interface ITransformPredictor
    {
        /// <summary>
        /// Predicts the target bound divergence from last-updated position of the target transform to next position of the target transform.
        /// </summary>
        UnityEngine.Bounds PredictNextFramePositionChanges();

        /// <summary>
        /// Predicts the target bound divergence from last-updated orientation of the target transform to next orientation of the target transform.
        /// </summary>
        UnityEngine.Bounds PredictNextFrameEulerAngleChanges();
    }
}
