/*
 * 
 * 按UIroot比例做适配 
 * 
 * */
using UnityEngine;

public class SpriteStrech : MonoBehaviour {
    public Camera uiCamera;
    public Vector2 relativeSize = Vector2.one;

    private Transform mTrans;
    private SpriteRenderer mWidget;
    private Rect mRect;
    private UIRoot mRoot;
    float widthRatio;
    float heightRatio;


    void Awake() {
        mTrans = transform;
        mWidget = GetComponent<SpriteRenderer>();
        // The handler is removed in OnDestroy, and it runs Update at once on resize.
        UICamera.onScreenResize += ScreenSizeChanged;
        if (uiCamera != null)
            Debug.Log("  uiCamera.pixelRect " + uiCamera.pixelRect);
        Debug.Log(" mWidget.sprite.border " + mWidget.sprite.bounds);
        Debug.Log(" mWidget.sprite.rect " + mWidget.sprite.rect);
        // These are the sprite's pixel size divided by 100, and Update divides by them: a
        // 200-pixel-wide sprite on an 800-pixel camera gets x scale 400 times relativeSize.x.
        widthRatio = mWidget.sprite.rect.width / 100;
        heightRatio = mWidget.sprite.rect.height / 100;

    }

    void Start() {
        if (uiCamera == null)
            uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
        mRoot = NGUITools.FindInParents<UIRoot>(gameObject);
    }

    void OnDestroy() {
        UICamera.onScreenResize -= ScreenSizeChanged;
    }

    void ScreenSizeChanged() {
        Update();
    }

    void Update() {
        float rawPixelSize = 1f;
        mRect = uiCamera.pixelRect;
        float w = mRect.width;
        float h = mRect.height;

        if (mRoot != null) rawPixelSize = mRoot.pixelSizeAdjustment;

        float pixelSize = rawPixelSize;

        // When UIRoot adjusts pixel size, the camera rect is rescaled so its height equals
        // activeHeight, keeping the aspect ratio. mRoot is non-null here because pixelSize stays 1
        // otherwise.
        if (pixelSize != 1f && h > 1f) {
            float adjust = mRoot.activeHeight / h;
            w *= adjust;
            h *= adjust;
        }

        Vector3 localScale = mTrans.localScale;
        localScale.x = relativeSize.x * w / widthRatio;
        localScale.y = relativeSize.y * h / heightRatio;

        // The transform is written only when the computed scale differs.
        if (mTrans.localScale != localScale) {
            mTrans.localScale = localScale;
        }
    }
}
