// Stand-in for the bgiframe 2.1.2 jQuery plugin, an IE6 shim that is on no registry and that nothing here calls:
// it lets the page's script tag load, and bgiframe() does nothing.
jQuery.fn.bgiframe = function () {
    return this;
};
