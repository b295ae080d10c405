/*
 * Supplies the previous and current model-view-projection matrices that a motion shader compares
 * to find per-object motion. Start writes the object id and identity matrices into the renderer's
 * materials. The owner then calls UpdateTransforms on each update to advance the matrix pair. Just
 * before the owner's camera draws the object, OnWillRenderObject copies that pair into the
 * materials.
 */
using UnityEngine;

[AddComponentMenu("")]
public sealed class EasyflowObject : EasyflowObjectBase {
    private Matrix4x4 m_prevModelViewProj;
    private Matrix4x4 m_currModelViewProj;
    private Matrix4x4 m_currWorld;
    private Vector3 m_lastPosition;
    private Quaternion m_lastRotation;
    private Vector3 m_lastScale;
    /// <summary>
    /// Statically batched renderers have their model transform dropped, so only the view-projection
    /// matrix is applied to them.
    /// </summary>
    private bool m_isPartOfStaticBatch;

    private void OnEnable() {
        if (Owner == null) {
            if (Easyflow.CurrentOwner == null && Easyflow.FirstInstance != null) {
                Owner = Easyflow.FirstInstance.BaseCamera;
            }
            else {
                Owner = Easyflow.CurrentOwner;
            }
        }
        Owner.InternalRegister(this);
    }

    private void OnDisable() {
        Owner.InternalUnregister(this);
    }

    private void Start() {
        Initialize();
        UpdateTransforms(true);
    }

    private void Initialize() {
        m_isPartOfStaticBatch = renderer.isPartOfStaticBatch;

        float objId = Owner.Instance.GenerateObjectId(gameObject) / 255f;
        // For a static batch the shared materials are changed, which reaches every renderer using
        // them; otherwise renderer.materials gives this renderer its own instances.
        Material[] materials = m_isPartOfStaticBatch ? renderer.sharedMaterials : renderer.materials;
        foreach (Material mat in materials) {
            mat.SetFloat("_EFLOW_SKINNED", 0f);
            mat.SetFloat("_EFLOW_OBJID", objId);
            mat.SetMatrix("_EFLOW_PREV_MATRIX_MVP", Matrix4x4.identity);
            mat.SetMatrix("_EFLOW_CURR_MATRIX_MVP", Matrix4x4.identity);
        }
    }

    internal override void UpdateTransforms(bool starting) {
        // The old current matrix becomes the previous one only after the first call; on starting
        // both end up equal, so the first frame shows no motion.
        if (!starting) {
            m_prevModelViewProj = m_currModelViewProj;
        }
        if (m_isPartOfStaticBatch) {
            m_currModelViewProj = Owner.ViewProjMatrix;
        }
        else {
            bool transformChanged = false;
            // The world matrix is rebuilt only when position, rotation or local scale changed, but
            // the view-projection product is redone on every call because the camera may move.
            if (transform.position != m_lastPosition || transform.rotation != m_lastRotation || transform.localScale != m_lastScale) {
                m_lastPosition = transform.position;
                m_lastRotation = transform.rotation;
                m_lastScale = transform.localScale;
                transformChanged = true;
            }

            if (starting || transformChanged) {
                float scaleDiffXY = Mathf.Abs(transform.localScale.x - transform.localScale.y);
                float scaleDiffYZ = Mathf.Abs(transform.localScale.y - transform.localScale.z);
                // Scale is kept only when all three components match within float.Epsilon: (2, 2,
                // 2) is used as is, while (1, 2, 1) gives diffXY = 1 and the matrix is built with
                // unit scale.
                bool scaleChanged = (scaleDiffXY > float.Epsilon) || (scaleDiffYZ > float.Epsilon);
                if (scaleChanged) {
                    m_currWorld = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one);
                }
                else {
                    m_currWorld = Matrix4x4.TRS(transform.position, transform.rotation, transform.localScale);
                }
            }

            m_currModelViewProj = Owner.ViewProjMatrix * m_currWorld;
        }

        if (starting) {
            m_prevModelViewProj = m_currModelViewProj;
        }
    }

    private void OnWillRenderObject() {
        // Only the owner's camera gets these matrices, and it reads what the last UpdateTransforms
        // stored.
        if (Owner != null && Camera.current == Owner.camera) {
            if ((Owner.Instance.CullingMask & (1 << gameObject.layer)) != 0) {
                Material[] materials = m_isPartOfStaticBatch ? renderer.sharedMaterials : renderer.materials;
                foreach (Material mat in materials) {
                    mat.SetMatrix("_EFLOW_PREV_MATRIX_MVP", m_prevModelViewProj);
                    mat.SetMatrix("_EFLOW_CURR_MATRIX_MVP", m_currModelViewProj);
                }
            }
            else {
                // For layers outside the culling mask both matrices are identity, so previous and
                // current agree and no motion is produced.
                Material[] materials = m_isPartOfStaticBatch ? renderer.sharedMaterials : renderer.materials;
                foreach (Material mat in materials) {
                    mat.SetMatrix("_EFLOW_PREV_MATRIX_MVP", Matrix4x4.identity);
                    mat.SetMatrix("_EFLOW_CURR_MATRIX_MVP", Matrix4x4.identity);
                }
            }
        }
    }

}
